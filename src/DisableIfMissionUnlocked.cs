/*
 * Each frame, hides target while player one's character is unlocked and shows it otherwise,
 * changing it only when needed.
 */
using UnityEngine;

[System.Serializable]
public class DisableIfMissionUnlocked : MonoBehaviour
{
	public GameObject target;
	
	void Start()
	{
	}
	
	void Update()
	{
		if(Game.Manager.P1.Unlocked && target.active)
			target.SetActiveRecursively(false);
		else if(!Game.Manager.P1.Unlocked && !target.active)
			target.SetActiveRecursively(true);
	}
}
