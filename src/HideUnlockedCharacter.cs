/*
 * Each frame, shows highlightTarget only while player one's name matches the name of the character
 * at characterIndex, and hides it otherwise.
 */
using UnityEngine;

[System.Serializable]
public class HideUnlockedCharacter : MonoBehaviour
{
	public int characterIndex;
	public GameObject highlightTarget;
	
	void Start()
	{
	}
	
	void Update()
	{
		// With no target assigned, nothing is done.
		if(highlightTarget == null)
			return;
		
		if( Game.Manager.P1.Name != Character.Manager.Characters[characterIndex].Name && highlightTarget.active )
			highlightTarget.SetActiveRecursively(false);
		else if( Game.Manager.P1.Name == Character.Manager.Characters[characterIndex].Name && !highlightTarget.active )
			highlightTarget.SetActiveRecursively(true);
	}
}
