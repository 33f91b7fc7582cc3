/*
 * Drives the character select screen by filling two side-by-side panels (name, health, level,
 * attack, defense, throw and portrait) from `Game.Manager.P1` and `Game.Manager.P2`. It also
 * replays their fade and slide tweens. `OnSelect` picks the player's character, and
 * `OnEnemySelect` builds the opponent from a comma-separated stat string. Both then call
 * `UpdatePanel`, which reads `loc`, so `OnLocalize` must have run first. In multiplayer, `isReady`
 * freezes the player's pick once confirmed, and `isRemoteReady` delays the first automatic
 * selection until `PingPong` is called.
 */
using System.Collections;
using UnityEngine;
using Muneris.AppEvent;

[System.Serializable]
public class CharacterSelectController : MonoBehaviour
{
	public UILabel P1Name;
	public UILabel P2Name;
	public UILabel P1Health;
	public UILabel P2Health;
	public UILabel P1Level;
	public UILabel P2Level;
	
	public UILabel P1Attack;
	public UILabel P2Attack;
	public UILabel P1Defense;
	public UILabel P2Defense;
	public UILabel P1Break;
	public UILabel P2Break;
	
	public UISprite P1Image;
	public UISprite P2Image;
	
	public TweenColor P1Fade;
	public TweenPosition P1SlideIn;
	public TweenColor P2Fade;
	public TweenPosition P2SlideIn;
	
	private CharacterSheet P1;
	private CharacterSheet P2;

	public GameObject PopupUI;
	
	/// <summary>
	/// Set once by `PingPong`; in multiplayer, `OnEnable` only makes the default selection after
	/// this is true.
	/// </summary>
	private bool isRemoteReady = false;
	/// <summary>
	/// Set by `OnConfirm` in multiplayer; while true, `OnSelect` returns at once, and `OnEnable`
	/// clears it again.
	/// </summary>
	public bool isReady = false;

	Localization loc;
	
	public string LevelPrefix = "Level";
	public string HealthPrefix = "Health";
	/// <summary>
	/// Hold the original localization keys of the two prefixes, captured on the first `OnLocalize`
	/// call.
	/// </summary>
	private string levelKey, healthKey;
	
	public CharacterSelectController ()
	{
	}
	
	public void Start ()
	{
	}

	/// <summary>
	/// Localizes first because `UpdatePanel` reads `loc`; in single-player modes the first
	/// character (index 0) is selected every time the screen is enabled.
	/// </summary>
	public void OnEnable ()
	{
		if (Localization.instance != null) OnLocalize(Localization.instance);
		
		if (Game.Mode == GameModes.Multiplayer) {
			if (isRemoteReady) {
				OnSelect(0);
				UpdatePanel();
			}
			isReady = false;
		} else {
			OnSelect(0);
			UpdatePanel();
		}

		if (PopupUI) PopupUI.SetActiveRecursively(false);
	}

	public void OnLocalize (Localization locale) {
		if (locale) loc = locale;

		// Change font
		string fontStr = loc.Get("DlgFont");
		// The lookup returning the key itself means no font is set for this language; the name
		// check skips reloading a font that is already applied.
		if (fontStr != "DlgFont" && P1Health.font.name != fontStr) {
			GameObject font = Resources.Load("Fonts/" + fontStr) as GameObject;
			P1Health.font = font.GetComponent(typeof(UIFont)) as UIFont;
			P2Health.font = font.GetComponent(typeof(UIFont)) as UIFont;
			
			P1Level.font = font.GetComponent(typeof(UIFont)) as UIFont;
			P2Level.font = font.GetComponent(typeof(UIFont)) as UIFont;
			
			P1Name.font = font.GetComponent(typeof(UIFont)) as UIFont;
			P2Name.font = font.GetComponent(typeof(UIFont)) as UIFont;
		}
		
		// The prefixes start as keys and are overwritten with their translations; each pass looks
		// them up by the keys they first held.
		if (healthKey == null) { healthKey = HealthPrefix; levelKey = LevelPrefix; }
		string str = loc.Get(healthKey);
		if (str != healthKey) HealthPrefix = str;
		
		str = loc.Get(levelKey);
		if (str != levelKey) LevelPrefix = str;
	}
	
	public void Update ()
	{
		if (Game.Mode == GameModes.Multiplayer && Game.isConnected) {
		
		}
	}
	
	/// <summary>
	/// Only the first call has an effect: it marks the remote side ready and makes the default
	/// selection.
	/// </summary>
	public void PingPong ()
	{
		if (!isRemoteReady) {
			isRemoteReady = true;
			OnSelect(0);
		}
	}
	
	/// <summary>
	/// Rebuilds both panels from the current `Game.Manager` characters and restarts all four
	/// tweens, so any change in either character goes through here.
	/// </summary>
	public void UpdatePanel ()
	{
		P1 = Game.Manager.P1;
		P2 = Game.Manager.P2;
		
		string nameVal = loc.Get(P1.Name);
		if (nameVal != P1Name.text) P1Name.text = nameVal;
		
		// The opponent's label uses `AltName` while its portrait below still uses `Name`.
		nameVal = loc.Get(P2.AltName);
		if (nameVal != P2Name.text) P2Name.text = nameVal;
		
		// P1 Panel
		P1Health.text = "[7ba006]" + HealthPrefix + "[-] " + P1.Health;
		// The bracketed hex and `[-]` are colour markup for the label: only the prefix is tinted,
		// for example "Level" followed by the uncoloured 5.
		P1Level.text = "[7ba006]" + LevelPrefix + "[-] " + P1.Level;

		P1Attack.text = P1.Attack.ToString();
		P1Defense.text = P1.Defense.ToString();
		P1Break.text = P1.Throw.ToString();
		
		// P1 Image
		P1Image.spriteName = P1.Name + " Portrait";
		
		// Animate P1Image onto screen
		P1Fade.Play(true);
		// Play(true) runs the tweens forward; callers reset them beforehand when the animation
		// should start again from the beginning.
		P1SlideIn.Play(true);
		
		// P2 Panel
		P2Health.text = "[7ba006]" + HealthPrefix + "[-] " + P2.Health;
		P2Level.text = "[7ba006]" + LevelPrefix + "[-] " + P2.Level;
		
		P2Attack.text = P2.Attack.ToString();
		P2Defense.text = P2.Defense.ToString();
		P2Break.text = P2.Throw.ToString();
		
		// The sprite name is derived from the character name, so a character named X needs an
		// atlas sprite called "X Portrait".
		P2Image.spriteName = P2.Name + " Portrait";
		
		// Animate P2Image onto screen
		P2Fade.Play(true);
		P2SlideIn.Play(true);
	}
	
	/// <summary>
	/// Selects character `iVal` for the player, refreshes the panels, plays its callout and reports
	/// the choice.
	/// </summary>
	public void OnSelect (int iVal)
	{
		if (Game.Mode == GameModes.Multiplayer) {
			if (isReady) return;
		}
	
		// Tweens are rewound only when the pick actually changes, so reselecting the same
		// character does not restart the slide-in.
		if (Game.P1Index != iVal) {
			P1Fade.Reset();
			P1SlideIn.Reset();
		}
		
		Game.P1Index = iVal;
		Game.Manager.P1 = Character.Manager.GetCharacter(iVal);
		
		// In survival mode the opponent depends on the player's pick, so it is reassigned before
		// the panels are redrawn.
		if (Game.Mode == GameModes.Survival) Survival.Manager.AssignEnemy();
		
		UpdatePanel();
		
		// play callout sound
		AudioClip callout = Resources.Load("Audio/Callouts/" + Game.Manager.P1.Name) as AudioClip;
		
		// The callout clip is loaded by character name from Resources; characters without a clip
		// play nothing.
		if (callout) Audio.PlaySound(callout, false); // play just one

		string packet = Game.Manager.P1.Level + "," + Game.Manager.P1.Health + "," + Game.Manager.P1.Attack
			+ "," + Game.Manager.P1.Defense + "," + Game.Manager.P1.Throw + "," + iVal;
		
		// report - character select analytics
		Hashtable h = new Hashtable();
		h.Add("selected" , Game.Manager.P1.Name);
		AppEvents.Report("Character Select", h);
	}
	
	/// <summary>
	/// Expects the fields level, health, attack, defense, throw, character index. For
	/// "5,120,1.5,2,3,2", character 2 is generated at level 5, then given health 120, attack 1.5,
	/// defense 2 and throw 3.
	/// </summary>
	public void OnEnemySelect (string sVal)
	{
		string[] tVals = sVal.Split(',');
		int iVal = int.Parse(tVals[5]);
		int lvlVal = int.Parse(tVals[0]);
		
		Game.P2Index = iVal;
		// The generated stats are overwritten by the parsed values below, so the opponent shows
		// exactly what the string carried.
		Game.Manager.P2 = Character.Manager.Characters[iVal].
			GenerateCharacter(lvlVal, lvlVal);
		
		Game.Manager.P2.Health = int.Parse(tVals[1]);
		Game.Manager.P2.Attack = float.Parse(tVals[2]);
		Game.Manager.P2.Defense = float.Parse(tVals[3]);
		Game.Manager.P2.Throw = float.Parse(tVals[4]);
	
		P2Fade.Reset();
		P2SlideIn.Reset();
		
		UpdatePanel();
		
		// report - character select analytics
		Hashtable h = new Hashtable();
		h.Add("selected" , Game.Manager.P2.Name);
		AppEvents.Report("Enemy Select", h);
	}

	/// <summary>
	/// Confirming only matters in multiplayer, where it locks further `OnSelect` calls.
	/// </summary>
	public void OnConfirm ()
	{
		if (Game.Mode == GameModes.Multiplayer) {
			isReady = true;
		}
	}
	
	public void OnEnemyConfirm ()
	{
	}

	public void OnP1Animate ()
	{
		P1Fade.Reset();
		P1SlideIn.Reset();
		
	}
	
	public void OnLocked ()
	{
		PopupUI.SetActiveRecursively(true);
	}
	
	/// <summary>
	/// Loads level 10 and closes the popup.
	/// </summary>
	public void OnUnlock ()
	{		
		Game.Manager.LoadLevel(10);
	
		PopupUI.SetActiveRecursively(false);
	}
	
	public void OnCancel ()
	{
		PopupUI.SetActiveRecursively(false);
	}
	
	public void Main ()
	{
	}
}
