/*
 * Plays a scripted dialogue: a list of entries, each with a background, optional left and right
 * portraits, a speaker name and text typed out one character at a time. `Update` keeps the widgets
 * in step with `entryIndex` each frame, and `TypeDialogue` appends the next character after the
 * entry's pause. `OnNext` first completes a line and then advances; past the last entry, `OnSkip`
 * applies the configured end actions to global game state.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Muneris;
using Muneris.AppEvent;

/// <summary>
/// `Parameter` is cast to the enum matching `Action` in `OnSkip`, or used as a level number.
/// </summary>
[System.Serializable]
public class DialogueAction
{
	public EndActions Action;
	public int Parameter;
}

[System.Serializable]
public class DialogueEntry
{
	public string leftImage, rightImage, avatarName, dialogueText, sceneBG;
	public float letterPause;

	/// <summary>
	/// Defaults to 0.1 seconds between typed characters.
	/// </summary>
	public DialogueEntry() { this.letterPause = 0.1f; }
}

[System.Serializable]
public partial class DialogueController : MonoBehaviour
{
	public string key;
	public UISprite sprSceneBG;
	public UISprite sprLeftAvatar;
	public UISprite sprRightAvatar;
	
	public UILabel txtName;
	public UILabel txtDialogue;
	
	public DialogueAction[] endActions;
	
	public List<DialogueEntry> entries;
	public int entryIndex;
	
	private bool isTyping;
	private float lastType;
	private char[] charArray;
	private int charIndex;
	private List<string> nameKeys;
	
	public DialogueController ()
	{
	}
	
	/// <summary>
	/// Requires at least one entry; an empty `leftImage` or `rightImage` hides that portrait's
	/// object.
	/// </summary>
	public void Start ()
	{
		sprSceneBG.spriteName = entries[0].sceneBG;

		if (!string.IsNullOrEmpty(entries[0].leftImage)) {
			sprLeftAvatar.spriteName = entries[0].leftImage;
			sprLeftAvatar.MakePixelPerfect();
		}
		else sprLeftAvatar.transform.gameObject.active = false;
		if (!string.IsNullOrEmpty(entries[0].rightImage)) {
			sprRightAvatar.spriteName = entries[0].rightImage;
			sprRightAvatar.MakePixelPerfect();
		}
		else sprRightAvatar.transform.gameObject.active = false;

		txtName.text = entries[0].avatarName;
		txtDialogue.text = string.Empty;
		
		charArray = entries[0].dialogueText.ToCharArray();
		lastType = Time.time;
	}

	public void OnEnable ()
	{
		if (Localization.instance != null) OnLocalize(Localization.instance);
	}

	/// <summary>
	/// Dialogue text is looked up as key + "Dialogue" + index; with key "Intro", entry 2 uses
	/// "IntroDialogue2". A lookup that returns its own key leaves the text unchanged.
	/// </summary>
	public void OnLocalize (Localization loc)
	{
		// Fonts
		string fontStr = loc.Get("DlgFont");
		if (fontStr != "DlgFont" && txtDialogue.font.name != fontStr) {
			GameObject font = Resources.Load("Fonts/" + fontStr) as GameObject;
			txtName.font = font.GetComponent(typeof(UIFont)) as UIFont;
			txtDialogue.font = font.GetComponent(typeof(UIFont)) as UIFont;
		}
		
		// Texts; the names are looked up by the keys they first held.
		if (nameKeys == null) nameKeys = entries.ConvertAll(e => e.avatarName);
		for (int i = 0; i < entries.Count; i++) {
			string str = loc.Get(nameKeys[i]);
			if (str != nameKeys[i]) entries[i].avatarName = str;
			
			str = loc.Get(key + "Dialogue" + i);
			if (str != key + "Dialogue" + i) entries[i].dialogueText = str;
		}
	}

	/// <summary>
	/// Runs every frame and copies only what differs from the current entry, so changing
	/// `entryIndex` is enough to switch scenes.
	/// </summary>
	public void Update ()
	{
		// update the Dialogue with entries
		if (sprSceneBG.spriteName != entries[entryIndex].sceneBG) sprSceneBG.spriteName = entries[entryIndex].sceneBG;
		
		if (!string.IsNullOrEmpty(entries[entryIndex].leftImage)) {
			if (sprLeftAvatar.spriteName != entries[entryIndex].leftImage) {
				sprLeftAvatar.spriteName = entries[entryIndex].leftImage;
				sprLeftAvatar.MakePixelPerfect();
			}
			sprLeftAvatar.transform.gameObject.active = true;
		}
		else sprLeftAvatar.transform.gameObject.active = false;
		
		if (!string.IsNullOrEmpty(entries[entryIndex].rightImage)) {
			if (sprRightAvatar.spriteName != entries[entryIndex].rightImage) {
				sprRightAvatar.spriteName = entries[entryIndex].rightImage;
				sprRightAvatar.MakePixelPerfect();
			}
			sprRightAvatar.transform.gameObject.active = true;
		}
		else sprRightAvatar.transform.gameObject.active = false;
		
		if (txtName.text != entries[entryIndex].avatarName) {
			txtName.text = entries[entryIndex].avatarName;
		}
		
		// While the shown text is a shorter prefix of the line it compares lower, so typing
		// continues; once both match the result is 0 and typing stops.
		isTyping = string.Compare(txtDialogue.text, entries[entryIndex].dialogueText) < 0;
		TypeDialogue();
	}

	/// <summary>
	/// While the line is typing, adds its next character once letterPause seconds have passed
	/// since the last one.
	/// </summary>
	void TypeDialogue ()
	{
		// One character per frame at most, so a pause shorter than the frame time types at frame
		// rate.
		if (isTyping && charIndex < charArray.Length && Time.time - lastType >= entries[entryIndex].letterPause) {
			txtDialogue.text += charArray[charIndex++];
			lastType = Time.time;
		}
	}
	
	/// <summary>
	/// The first press while typing shows the whole line. A later press advances, or runs `OnSkip`
	/// on the last entry. `isTyping` keeps its value for the rest of the call, so one press never
	/// both completes and advances.
	/// </summary>
	public void OnNext ()
	{
		if (isTyping) txtDialogue.text = entries[entryIndex].dialogueText;
			
		if (entryIndex >= entries.Count - 1) { if (!isTyping) OnSkip(); }
		else {
			if (!isTyping) {
				entryIndex = Mathf.Clamp(entryIndex + 1, 0, entries.Count - 1);
				
				charArray = entries[entryIndex].dialogueText.ToCharArray();
				charIndex = 0;
				txtDialogue.text = string.Empty;
				// `Update` recomputes `isTyping` on the next frame from the now-empty text, which
				// restarts typing.
				isTyping = false;
			}
			
		}
	}

	/// <summary>
	/// Reports a skip only when leaving before the last entry, then applies every end action in
	/// array order.
	/// </summary>
	public void OnSkip ()
	{
		if (entryIndex < entries.Count - 1) {
			Hashtable h = new Hashtable();
			h.Add("selected" , "skip");
			AppEvents.Report("Dialogue", h);
		}
			
		for(int i = 0; i < endActions.Length; i++)
		switch (endActions[i].Action) {
		// Each parameter is cast straight to the target enum, so it must hold that enum's numeric
		// value.
		case EndActions.MapState: 
			Game.MapState = (MapStates)endActions[i].Parameter;
			break;
		case EndActions.DialogueState:
			Game.DialogueState = (DialogueStates)endActions[i].Parameter;
			break;
		case EndActions.Level:
			Game.Manager.LoadLevel(endActions[i].Parameter);
			break;
		case EndActions.TutorialState:
			Game.TutorialState = (TutorialStates)endActions[i].Parameter;
			break;
		}
	}
	
	public void Main ()
	{
	}
}
