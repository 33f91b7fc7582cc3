using UnityEngine;

[System.Serializable]
public class Survival : MonoBehaviour
{
	public static Survival Manager;
	
	void Awake()
	{
		Manager = this;
	}
	
	/// <summary>
	/// The enemy is any fighter of the roster, at P1's level.
	/// </summary>
	public void AssignEnemy()
	{
		Game.P2Index = Random.Range(0, Character.Manager.Characters.Length);
		int level = Game.Manager.P1.Level;
		Game.Manager.P2 = Character.Manager.Characters[Game.P2Index].GenerateCharacter(level, level);
	}
}
