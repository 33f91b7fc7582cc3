using UnityEngine;

/// <summary>
/// One fighter's stats. Name is also the key of its localized name, portrait and callout.
/// </summary>
[System.Serializable]
public class CharacterSheet
{
	public string Name;
	public string AltName;
	public int Level = 1;
	public int Health;
	public float Attack;
	public float Defense;
	public float Throw;
	public bool Unlocked;
	
	/// <summary>
	/// The same fighter at a level from minLevel to maxLevel, its stats grown in proportion to the
	/// level, e.g. a level-10 copy of a level-5 sheet has twice its stats.
	/// </summary>
	public CharacterSheet GenerateCharacter(int minLevel, int maxLevel)
	{
		CharacterSheet sheet = (CharacterSheet)MemberwiseClone();
		sheet.Level = Random.Range(minLevel, maxLevel + 1);
		float scale = (float)sheet.Level / Level;
		sheet.Health = (int)(Health * scale);
		sheet.Attack = Attack * scale;
		sheet.Defense = Defense * scale;
		sheet.Throw = Throw * scale;
		return sheet;
	}
}
