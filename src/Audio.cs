using UnityEngine;

/// <summary>
/// The game's sounds, played on the AudioSource beside it on the root object.
/// </summary>
[System.Serializable]
public class Audio : MonoBehaviour
{
	static AudioSource source;
	
	void Awake()
	{
		source = GetComponent(typeof(AudioSource)) as AudioSource;
	}
	
	/// <summary>
	/// loop false plays the clip once; true loops it.
	/// </summary>
	public static void PlaySound(AudioClip clip, bool loop)
	{
		if (loop) {
			source.clip = clip;
			source.loop = true;
			source.Play();
		}
		else source.PlayOneShot(clip);
	}
}
