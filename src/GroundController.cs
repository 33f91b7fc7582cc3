/*
 * Spawns a ground effect where a tagged strong or low hit object touches this collider, then
 * ignores further hits until `hitDelay` seconds have passed.
 */
using UnityEngine;

[System.Serializable]
public class GroundController : MonoBehaviour
{
	public Transform groundFX;
	public Transform sprayFX;
	public float hitDelay;
	
	private float hitCounter;
	private bool isHit;

	/// <summary>
	/// Default cooldown of 1 second between effects.
	/// </summary>
	public GroundController ()
	{
		this.hitDelay = 1f;
	}

	public void Start ()
	{
	}

	/// <summary>
	/// Counts up while a hit is active and clears the flag once the counter exceeds `hitDelay`.
	/// </summary>
	public void Update ()
	{
		if (isHit) {
			if (hitCounter > hitDelay) {
				isHit = false;
				hitCounter = 0;
			}
			else hitCounter += Time.deltaTime;
		}
	}

	public void OnCollisionEnter (Collision col)
	{
		// Only the first contact point is used; the effect is rotated so its up axis follows the
		// surface normal.
		ContactPoint contact = col.contacts[0];
		
		Quaternion rot =
			Quaternion.FromToRotation(Vector3.up, contact.normal);
		Vector3 pos = contact.point;
		
		// Strong hits from either player spawn `groundFX`, low hits spawn `sprayFX`, and any other
		// tag is ignored.
		if (col.gameObject.tag == "P1Strong" || col.gameObject.tag == "P2Strong") {
			if (!isHit) {
				isHit = true;
				Instantiate(groundFX, pos, rot);
			}
		}
		else if (col.gameObject.tag == "P1Low" || col.gameObject.tag == "P2Low") {
			if (!isHit) {
				isHit = true;
				Instantiate(sprayFX, pos, rot);
			}
		}
	}
	
	public void Main ()
	{
	}
}
