/*
 * Deactivates its own game object as soon as it awakes.
 */
using UnityEngine;

[System.Serializable]
public class DisableSelf : MonoBehaviour
{
	void Awake()
	{
		gameObject.active = false;
	}	
	
	void Start()
	{
	}
	
	void Update()
	{
	}
}
