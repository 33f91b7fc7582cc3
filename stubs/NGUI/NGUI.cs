// Stand-in for the NGUI interface kit as the game's scripts call it: labels, sprites, fonts,
// tweens, broadcasts and localization. Nothing is drawn: each widget logs its object's name and
// what it now shows.
using System.Collections.Generic;
using UnityEngine;

public class UIFont : MonoBehaviour
{
}

public class UIWidget : MonoBehaviour
{
	Color widgetColor = new Color(1, 1, 1, 1);

	public Color color
	{
		get { return widgetColor; }
		set {
			if (value.a != widgetColor.a) Debug.Log(name + " alpha " + value.a);
			widgetColor = value;
		}
	}
}

public class UILabel : UIWidget
{
	public UIFont font;
	string labelText = string.Empty;

	public string text
	{
		get { return labelText; }
		set {
			if (value == labelText) return;
			labelText = value;
			Debug.Log(name + ": " + value);
		}
	}
}

public class UISprite : UIWidget
{
	string sprite;

	public string spriteName
	{
		get { return sprite; }
		set {
			if (value == sprite) return;
			sprite = value;
			Debug.Log(name + " sprite " + value);
		}
	}

	/// <summary>
	/// There is no atlas here, so nothing to size.
	/// </summary>
	public void MakePixelPerfect()
	{
	}
}

/// <summary>
/// factor runs from 0 at the start to 1 at the end over duration seconds once played.
/// </summary>
public class UITweener : MonoBehaviour
{
	public float duration = 1;
	public float factor;
	bool playing, forward = true;

	public void Play(bool forward)
	{
		this.forward = forward;
		playing = true;
	}

	public void Reset()
	{
		factor = forward ? 0 : 1;
	}

	void Update()
	{
		if (playing) factor = System.Math.Clamp(factor + (forward ? Time.deltaTime : -Time.deltaTime) / duration, 0, 1);
	}
}

public class TweenColor : UITweener
{
}

public class TweenPosition : UITweener
{
}

public static class NGUITools
{
	/// <summary>
	/// Sends the message to every object in the scene; none has to take it.
	/// </summary>
	public static void Broadcast(string funcName)
	{
		Debug.Log("broadcast " + funcName);
		foreach (GameObject go in Scene.Objects.ToArray())
			go.SendMessage(funcName, null, SendMessageOptions.DontRequireReceiver);
	}
}

/// <summary>
/// The current language: a text of "key = value" lines that the host hands it.
/// </summary>
public class Localization : MonoBehaviour
{
	public static Localization instance;
	Dictionary<string, string> texts = new Dictionary<string, string>();

	void Awake()
	{
		instance = this;
	}

	public void Load(string language)
	{
		foreach (string line in language.Split('\n')) {
			string[] pair = line.Split('=', 2);
			if (pair.Length == 2) texts[pair[0].Trim()] = pair[1].Trim();
		}
	}

	/// <summary>
	/// The key itself where the language has no text for it.
	/// </summary>
	public string Get(string key)
	{
		string text;
		return texts.TryGetValue(key, out text) ? text : key;
	}
}
