/*
 * Each frame, turns the object to face back along the active camera's view direction.
 */
using UnityEngine;

[System.Serializable]
public class Billboard : MonoBehaviour
{
	void Update()
	{
		var euler = transform.eulerAngles;
		transform.LookAt(transform.position + Game.ActiveCamera.transform.rotation * Vector3.back, Game.ActiveCamera.transform.rotation * Vector3.up);		
		// Restores the saved pitch and roll so that only the yaw changes.
		transform.eulerAngles = new Vector3(euler.x, transform.eulerAngles.y, euler.z);
	}
}
