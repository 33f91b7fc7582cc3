/*
 * On enable, hides Lock if the indexed character is unlocked. Each frame, shows highlightTarget
 * only while player one's name matches that character's name.
 */
using UnityEngine;

[System.Serializable]
public class HideLockedCharacter : MonoBehaviour
{
	public int characterIndex;
	public GameObject highlightTarget;
	public GameObject Lock;
	
	void OnEnable()
	{
		if(Character.Manager.Characters[characterIndex].Unlocked)
			Lock.SetActiveRecursively(false);
	}
	
	void Update()
	{
		if(highlightTarget == null)
			return;
		
		// Changes the target's active state only when it differs, which avoids repeated recursive
		// activation calls.
		if( Game.Manager.P1.Name != Character.Manager.Characters[characterIndex].Name && highlightTarget.active )
			highlightTarget.SetActiveRecursively(false);
		else if( Game.Manager.P1.Name == Character.Manager.Characters[characterIndex].Name && !highlightTarget.active )
			highlightTarget.SetActiveRecursively(true);
	}
}
