/*
 * Each frame, hides target while player one's character is unlocked and shows it otherwise. At
 * index 0 it counts unlocked characters instead.
 */
using UnityEngine;

[System.Serializable]
public class DisableIfUnlocked : MonoBehaviour
{
	public GameObject target;
	
	void Start()
	{
	}
	
	void Update()
	{
		if(Game.P1Index == 0)
		{
			int count = 0;
			foreach(CharacterSheet c in Character.Manager.Characters)
				if(c.Unlocked)
				count++;
			
			// At index 0, target is only ever hidden, and only once nine or more characters are
			// unlocked.
			if(count > 8 && target.active)
				target.SetActiveRecursively(false);
		}
		else if(Game.Manager.P1.Unlocked && target.active)
			target.SetActiveRecursively(false);
		else if(!Game.Manager.P1.Unlocked && !target.active)
			target.SetActiveRecursively(true);
	}
}
