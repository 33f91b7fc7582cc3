using UnityEngine;

/// <summary>
/// On a fighter's root: the animation group now playing.
/// </summary>
[System.Serializable]
public class AnimationController : MonoBehaviour
{
	public AnimGroup CurrentAnim;
	
	public void PlayGroup(AnimGroup group)
	{
		CurrentAnim = group;
		animation.Play(group.ToString());
	}
}
