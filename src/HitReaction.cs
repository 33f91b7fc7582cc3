/*
 * Handles hits on a fighter's body part. A collision is matched by tag against four strengths
 * (`hitTag` plus "Weak", "Medium", "Strong" or "Low"). Each match applies damage, stops the root
 * animation and plays a block or flinch reaction with effect and sound. Hits are ignored while the
 * fighter attacks, and for `hitDelay` seconds after a registered hit.
 */
using UnityEngine;

[System.Serializable]
public class HitReaction : MonoBehaviour
{
	public string hitTag;
	public Transform hitFX;
	public Transform blockFX;
	public float hitDelay;
	
	/// <summary>
	/// Each clip is optional; an unassigned clip is simply not played.
	/// </summary>
	public AudioClip blockHit, weakHit, lowHit, mediumHit, strongHit;
	
	private float hitCounter;
	private bool isHit;
	private AnimationController animator;
	private Animation rootAnimation;
	
	public HitReaction ()
	{
		this.hitDelay = 1f;
	}

	/// <summary>
	/// Caches the animation controller and `Animation` from the root of the hierarchy, since this
	/// component sits on a child part.
	/// </summary>
	public void Start ()
	{
		animator = this.transform.root.GetComponent(typeof(AnimationController)) as AnimationController;
		rootAnimation = this.transform.root.animation;
	}

	/// <summary>
	/// Same cooldown as the ground: `isHit` stays set until more than `hitDelay` seconds have
	/// accumulated.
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
	
	/// <summary>
	/// While the fighter is in an attack, throw or special animation, incoming hits are ignored
	/// entirely.
	/// </summary>
	public void OnCollisionEnter (Collision col)
	{
		if (animator != null)
		if (animator.CurrentAnim == AnimGroup.Attack1 || animator.CurrentAnim == AnimGroup.Attack2 ||
			animator.CurrentAnim == AnimGroup.Attack3 || animator.CurrentAnim == AnimGroup.Throw ||
			animator.CurrentAnim == AnimGroup.Special) return;
	
		ContactPoint contact = col.contacts[0];
		
		Quaternion rot =
			Quaternion.FromToRotation(Vector3.up, contact.normal);
		Vector3 pos = contact.point;
		
		// With `hitTag` "P1", this branch matches objects tagged "P1Weak"; the other branches use
		// the same prefix.
		if (col.gameObject.tag == (hitTag + "Weak") && !isHit) {
			isHit = true;
			// Damage is skipped when already in `BlockFlinch`, so a second blocked hit during the
			// flinch costs nothing.
			if (animator.CurrentAnim != AnimGroup.BlockFlinch) BattleController.Manager.ApplyDamage();
			if (animator.CurrentAnim == AnimGroup.Block || animator.CurrentAnim == AnimGroup.BlockFlinch) {
				Instantiate(blockFX, pos, rot);
				// The root animation is stopped before the reaction so the flinch starts from its
				// beginning.
				rootAnimation.Stop();
				animator.PlayGroup(AnimGroup.BlockFlinch);
				if (blockHit)Audio.PlaySound(blockHit,false);
			}
			else {
				Instantiate(hitFX, pos, rot);
				rootAnimation.Stop();
				// Unblocked hits map to reactions by strength: weak to `Flinch1`, medium to
				// `Flinch2`, strong to `Flinch3`, low to `FallFlinch`.
				animator.PlayGroup(AnimGroup.Flinch1);
				if (weakHit)Audio.PlaySound(weakHit,false);
			}
			
		}
		else if (col.gameObject.tag == (hitTag + "Medium") && !isHit) {
			isHit = true;
			if (animator.CurrentAnim != AnimGroup.BlockFlinch) BattleController.Manager.ApplyDamage();
			if (animator.CurrentAnim == AnimGroup.Block || animator.CurrentAnim == AnimGroup.BlockFlinch) {
				Instantiate(blockFX, pos, rot);
				rootAnimation.Stop();
				animator.PlayGroup(AnimGroup.BlockFlinch);
				if (blockHit)Audio.PlaySound(blockHit,false);
			}
			else {
				Instantiate(hitFX, pos, rot);
				rootAnimation.Stop();
				animator.PlayGroup(AnimGroup.Flinch2);
				if (mediumHit)Audio.PlaySound(mediumHit,false);
			}
		}
		else if (col.gameObject.tag == (hitTag + "Strong") && !isHit) {
			isHit = true;
			if (animator.CurrentAnim != AnimGroup.BlockFlinch) BattleController.Manager.ApplyDamage();
			if (animator.CurrentAnim == AnimGroup.Block || animator.CurrentAnim == AnimGroup.BlockFlinch) {
				Instantiate(blockFX, pos, rot);
				rootAnimation.Stop();
				animator.PlayGroup(AnimGroup.BlockFlinch);
				if (blockHit)Audio.PlaySound(blockHit,false);
			}
			else {
				Instantiate(hitFX, pos, rot);
				rootAnimation.Stop();
				animator.PlayGroup(AnimGroup.Flinch3);
				if (strongHit)Audio.PlaySound(strongHit,false);
			}
		}
		else if (col.gameObject.tag == (hitTag + "Low") && !isHit) {
			isHit = true;
			if (animator.CurrentAnim != AnimGroup.BlockFlinch) BattleController.Manager.ApplyDamage();
			if (animator.CurrentAnim == AnimGroup.Block || animator.CurrentAnim == AnimGroup.BlockFlinch) {
				Instantiate(blockFX, pos, rot);
				rootAnimation.Stop();
				animator.PlayGroup(AnimGroup.BlockFlinch);
				if (blockHit)Audio.PlaySound(blockHit,false);
			}
			else {
				Instantiate(hitFX, pos, rot);
				rootAnimation.Stop();
				animator.PlayGroup(AnimGroup.FallFlinch);
				if (lowHit)Audio.PlaySound(lowHit,false);
			}
		}
	}
	
	public void Main ()
	{
	}
}
