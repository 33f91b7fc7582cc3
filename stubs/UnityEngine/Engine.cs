// Stand-in for the Unity engine's services as the game's scripts call them: the log, resources,
// the application, collisions, colliders, cameras, animation and sound. There is no device: what
// would be shown or played is logged and recorded.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("error: " + message);
		}
	}

	public static class Resources
	{
		/// <summary>
		/// What the host has put under each path.
		/// </summary>
		public static Dictionary<string, Object> Items = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			Object item;
			return Items.TryGetValue(path, out item) ? item : null;
		}
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static bool isEditor { get { return false; } }
		public static NetworkReachability internetReachability;
		public static int loadedLevel;

		/// <summary>
		/// There are no scene files: the level is recorded and logged.
		/// </summary>
		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Debug.Log("loads level " + index);
		}
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
	}

	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;
	}

	public class BoxCollider : Behaviour
	{
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The first camera of an active object tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get { return Object.FindObjectsOfType(typeof(Camera)).Cast<Camera>().FirstOrDefault(c => c.gameObject.tag == "MainCamera"); }
		}
	}

	public class Animation : Behaviour
	{
		string playing;

		public void Play(string animation)
		{
			playing = animation;
			Debug.Log(name + " plays " + animation);
		}

		public void Stop()
		{
			playing = null;
		}

		public bool IsPlaying(string animation)
		{
			return playing == animation;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public List<AudioClip> played = new List<AudioClip>();

		public void Play()
		{
			Record(clip, loop ? " looping" : "");
		}

		public void PlayOneShot(AudioClip clip)
		{
			Record(clip, "");
		}

		void Record(AudioClip sound, string how)
		{
			played.Add(sound);
			Debug.Log("sound " + sound.name + how);
		}
	}
}
