/*
 * Spawns fx at the first contact point of a collision with an object tagged trigger and plays sfx.
 * Further hits are then ignored for about hitDelay seconds.
 */
using UnityEngine;

[System.Serializable]
public class HitEffect : MonoBehaviour
{	
	public string trigger;
	public Transform fx;
	public AudioClip sfx;
	
	public float hitDelay = 0.1f;

	float hitCounter;
	bool isHit;
	
	void Update()
	{
		if(!isHit)
			return;
			
		if(hitCounter > hitDelay)
		{
			isHit = false;
			hitCounter = 0;
		}
		else
			hitCounter += Time.deltaTime;
	}
	
	void OnCollisionEnter(Collision collision)
	{
		if(collision.gameObject.tag == trigger && !isHit)
		{
			isHit = true;
			
			var hit = collision.contacts[0];
			// Turns fx's up axis to the contact normal.
			var rotation = Quaternion.FromToRotation(Vector3.up, hit.normal);
			var position = hit.point;
			
			Instantiate(fx, position, rotation);
			if(sfx)
				Audio.PlaySound(sfx, false);
		}
	}
}
