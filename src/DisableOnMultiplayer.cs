/*
 * At start, disables the object's box collider when the game is in multiplayer mode.
 */
using UnityEngine;

[System.Serializable]
public class DisableOnMultiplayer : MonoBehaviour
{
	
	BoxCollider col;
	
	void Start()
	{
		col = (BoxCollider)GetComponent(typeof(BoxCollider));
		if( Game.Mode == GameModes.Multiplayer )
			col.enabled = false;
	}
	
	void Update()
	{
	}
}
