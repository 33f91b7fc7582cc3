/*
 * Each frame, eases this object's x and then y toward the target's using Mathf.SmoothDamp, while z
 * stays unchanged. Update depends on the transform that Start caches.
 */
using System;
using UnityEngine;

[Serializable]
public class SmoothFollow2D : MonoBehaviour
{
	public Transform target;
	public float smoothTime = 0.3F;

	private Transform thisTransform;
	/// <summary>
	/// Keeps SmoothDamp's per-axis speed between frames, so the easing carries on smoothly instead
	/// of restarting from rest.
	/// </summary>
	private Vector2 velocity;

	public virtual void Start()
	{
		thisTransform = transform;
	}

	public virtual void Update()
	{
		thisTransform.position = new Vector3(
			Mathf.SmoothDamp(thisTransform.position.x, target.position.x, ref velocity.x, smoothTime),
			thisTransform.position.y,
			thisTransform.position.z
		);

		thisTransform.position = new Vector3(
			thisTransform.position.x,
			Mathf.SmoothDamp(thisTransform.position.y, target.position.y, ref velocity.y, smoothTime),
			thisTransform.position.z
		);
	}

	public virtual void Main()
	{
	}
}
