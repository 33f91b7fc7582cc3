using UnityEngine;

/// <summary>
/// The roster of fighters, on the root object.
/// </summary>
[System.Serializable]
public class Character : MonoBehaviour
{
	public static Character Manager;
	
	public CharacterSheet[] Characters;
	
	void Awake()
	{
		Manager = this;
	}
	
	/// <summary>
	/// A copy of the roster's fighter, so a fight never changes the roster itself.
	/// </summary>
	public CharacterSheet GetCharacter(int index)
	{
		return Characters[index].GenerateCharacter(Characters[index].Level, Characters[index].Level);
	}
}
