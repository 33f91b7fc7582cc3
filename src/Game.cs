using UnityEngine;

/// <summary>
/// The game's manager on the root object: the state that every screen reads, and level loads.
/// </summary>
[System.Serializable]
public class Game : MonoBehaviour
{
	public static Game Manager;
	public static Camera ActiveCamera;
	
	public static GameModes Mode;
	public static bool isConnected;
	public static int P1Index;
	public static int P2Index;
	public static int Coins;
	public static MapStates MapState;
	public static DialogueStates DialogueState;
	public static TutorialStates TutorialState;
	
	public CharacterSheet P1;
	public CharacterSheet P2;
	
	/// <summary>
	/// Both fighters are set as the game starts, so every screen finds them.
	/// </summary>
	void Awake()
	{
		Manager = this;
		ActiveCamera = Camera.main;
		P1 = Character.Manager.GetCharacter(P1Index);
		P2 = Character.Manager.GetCharacter(P2Index);
	}
	
	public void LoadLevel(int index)
	{
		Application.LoadLevel(index);
	}
	
	/// <summary>
	/// Switches off input to the UI while the store answers: every button's collider goes off.
	/// </summary>
	public void DisableUI()
	{
		foreach(BoxCollider col in FindObjectsOfType(typeof(BoxCollider)))
			col.enabled = false;
	}
}
