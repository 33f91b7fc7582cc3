/*
 * Activates target and its children when this object receives OnSelect.
 */
using UnityEngine;

[System.Serializable]
public class EnableOnSelect : MonoBehaviour
{
	public GameObject target;
	
	void OnSelect()
	{
		if(target)
			target.SetActiveRecursively(true);
	}
	
	void Update()
	{
	}
}
