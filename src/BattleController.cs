using UnityEngine;

[System.Serializable]
public class BattleController : MonoBehaviour
{
	public static BattleController Manager;
	
	/// <summary>
	/// The move now playing; the battle's flow sets it.
	/// </summary>
	public ActionStates Action;
	
	void Awake()
	{
		Manager = this;
	}
	
	/// <summary>
	/// The side whose move it is hits the other fighter: its Attack less the other's Defense, at
	/// least 1 point, and health never drops below 0. None and Skip hit nobody.
	/// </summary>
	public void ApplyDamage()
	{
		string move = Action.ToString();
		bool p1Moves = move.StartsWith("P1");
		if (!p1Moves && !move.StartsWith("P2")) return;
		
		CharacterSheet attacker = p1Moves ? Game.Manager.P1 : Game.Manager.P2;
		CharacterSheet target = p1Moves ? Game.Manager.P2 : Game.Manager.P1;
		int damage = System.Math.Max(1, (int)(attacker.Attack - target.Defense));
		target.Health = System.Math.Max(0, target.Health - damage);
	}
}
