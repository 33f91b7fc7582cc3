// Stand-in for the Unity engine's object model: the scene, GameObject, components and their
// lifecycle, as the game's scripts call them. No physics and no drawing: what a player would see
// is logged when it changes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	/// <summary>
	/// The one scene. The host builds it inside Load, then runs it a frame at a time.
	/// </summary>
	public static class Scene
	{
		public static List<GameObject> Objects = new List<GameObject>();
		public static bool Loading;

		/// <summary>
		/// Starts a new scene: build runs with the lifecycle held back, as a scene file is read,
		/// then Awake and OnEnable run on each active object in the order of creation.
		/// </summary>
		public static void Load(Action build)
		{
			Objects.Clear();
			Resources.Items.Clear();
			Time.time = 0;
			Application.loadedLevel = 0;
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			Loading = true;
			try { build(); }
			finally { Loading = false; }
			foreach (GameObject go in Objects.ToList())
				go.Wake();
		}

		/// <summary>
		/// Start once on each behaviour before its first Update, then Update on every active one.
		/// </summary>
		public static void Frame(float delta)
		{
			Time.deltaTime = delta;
			Time.time += delta;
			foreach (MonoBehaviour m in Running().Where(m => !m.started)) {
				m.started = true;
				m.Call("Start");
			}
			foreach (MonoBehaviour m in Running())
				m.Call("Update");
		}

		static List<MonoBehaviour> Running()
		{
			return Objects.Where(go => go.active).SelectMany(go => go.components.OfType<MonoBehaviour>())
				.Where(m => m.enabled).ToList();
		}
	}

	public class Object
	{
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o)
		{
			return o != null;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			return Scene.Objects.Where(go => go.active).SelectMany(go => go.components)
				.Where(type.IsInstanceOfType).ToArray<Object>();
		}

		/// <summary>
		/// A copy of the original's object, named "name(Clone)", at that place; the same kind of
		/// thing as the original comes back.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Component component = original as Component;
			GameObject source = component ? component.gameObject : (GameObject)original;
			GameObject copy = source.Copy(source.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Debug.Log(copy.name + " put in the scene at " + position);
			copy.Wake();
			return component ? copy.GetComponent(original.GetType()) : copy;
		}

		internal Object Clone()
		{
			return (Object)MemberwiseClone();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		bool isActive = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Scene.Objects.Add(this);
		}

		public bool active
		{
			get { return isActive; }
			set {
				if (value == isActive) return;
				isActive = value;
				Debug.Log(name + (value ? " switched on" : " switched off"));
				if (value) Wake();
			}
		}

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in transform.children.ToList())
				child.gameObject.SetActiveRecursively(state);
		}

		public static GameObject Find(string name)
		{
			return Scene.Objects.FirstOrDefault(go => go.active && go.name == name);
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour m) Wake(m);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		/// <summary>
		/// Awake once on each behaviour, then OnEnable while the object stays active.
		/// </summary>
		internal void Wake()
		{
			foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToList())
				Wake(m);
		}

		void Wake(MonoBehaviour m)
		{
			if (Scene.Loading || !active) return;
			if (!m.awake) {
				m.awake = true;
				m.Call("Awake");
			}
			if (active && m.enabled) m.Call("OnEnable");
		}

		internal GameObject Copy(string copyName)
		{
			GameObject copy = new GameObject(copyName);
			copy.tag = tag;
			copy.isActive = isActive;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components.Skip(1)) {
				Component clone = (Component)c.Clone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour m) m.awake = m.started = false;
				copy.components.Add(clone);
			}
			foreach (Transform child in transform.children)
				child.gameObject.Copy(child.name).transform.parent = copy.transform;
			return copy;
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (Component c in components.ToList())
				received |= c.Call(methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
		}

		public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			List<GameObject> all = new List<GameObject> { this };
			for (int i = 0; i < all.Count; i++)
				all.AddRange(all[i].transform.children.Select(t => t.gameObject));
			if (options == SendMessageOptions.RequireReceiver && !all.Any(go => go.components.Any(c => c.Method(methodName) != null)))
				Debug.LogError("BroadcastMessage " + methodName + " has no receiver on " + name);
			foreach (GameObject go in all)
				go.SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return GetComponent(typeof(Animation)) as Animation; } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		/// <summary>
		/// The nearest method of that name, private ones of base classes too.
		/// </summary>
		internal MethodInfo Method(string methodName)
		{
			for (Type type = GetType(); type != null; type = type.BaseType) {
				MethodInfo method = type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length < 2);
				if (method != null) return method;
			}
			return null;
		}

		/// <summary>
		/// Calls the method of that name, public or not, with the value where it takes one: a whole
		/// number goes to an enum parameter as its number.
		/// </summary>
		internal bool Call(string methodName, object value = null)
		{
			MethodInfo method = Method(methodName);
			if (method == null) return false;
			ParameterInfo[] parameters = method.GetParameters();
			if (parameters.Length == 0) method.Invoke(this, null);
			else {
				Type type = parameters[0].ParameterType;
				if (value != null && !type.IsInstanceOfType(value))
					value = type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type);
				method.Invoke(this, new object[] { value });
			}
			return true;
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set {
				if (value == isEnabled) return;
				isEnabled = value;
				Debug.Log(name + "'s " + GetType().Name + (value ? " switched on" : " switched off"));
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, started;
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return parentTransform; }
			set {
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			rotation = Quaternion.LookRotation(worldPosition - position, worldUp);
		}
	}
}
