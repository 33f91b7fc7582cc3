// The start: plays the engine's part for the game's scripts and no more. It builds one scene as
// the game's scenes would hold it, hands it the lines typed to it and runs its frames.
// Arguments: the game mode (Arcade when none), then, optionally, a language file of "key = value"
// lines. Lines: "object message [argument]", "hit object tag", "frames n".
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Build must run before Read, because Read leans on the scene's Sprite and Hitter objects and on
/// Game.Manager and BattleController.Manager, which exist only once Build has finished.
/// </summary>
public static class ExampleScene
{
	/// <summary>
	/// Each frame is one sixteenth of a second (0.0625), which is what Time.deltaTime and Time.time
	/// move by, so "frames 16" moves the clock on by one second.
	/// </summary>
	public const float FrameTime = 1 / 16f;
	public static GameObject Root;
	/// <summary>
	/// Stands in as the other body of every collision that Hit sends; its tag is rewritten on each
	/// hit.
	/// </summary>
	static GameObject hitter;
	/// <summary>
	/// The health last printed for each side, so that ShowHealth only prints a side whose value has
	/// changed.
	/// </summary>
	static int[] shownHealth = new int[2];
	/// <summary>
	/// Index i sets a fighter's stats; for example, i = 2 gives Cato Level 3, Health 140, Attack
	/// 14, Defense 5 and Throw 3.5, and only the first three are unlocked and get a callout clip.
	/// </summary>
	static readonly string[] names = { "Aiko", "Bram", "Cato", "Dax", "Eiko", "Faro", "Gus", "Hana", "Ivo" };

	public static void Main(string[] args)
	{
		// The mode name is matched without regard to case, and an unknown name throws before any
		// scene is built.
		GameModes mode = args.Length > 0 ? Enum.Parse<GameModes>(args[0], true) : GameModes.Arcade;
		Build(mode, args.Length > 1 ? File.ReadAllText(args[1]) : null);
		string line;
		while ((line = Console.ReadLine()) != null)
			Read(line);
	}

	public static void Build(GameModes mode, string language)
	{
		Game.Mode = mode;
		// Scene.Load holds back Awake until this builder returns and then wakes objects in the
		// order they were made, so the camera and Character must come before Game, whose Awake
		// reads Camera.main and Character.Manager.
		Scene.Load(() => {
			GameObject camera = new GameObject("Main Camera");
			camera.tag = "MainCamera";
			camera.transform.position = new Vector3(0, 0, -10);
			camera.transform.rotation = Quaternion.Euler(new Vector3(15, 30, 0));
			camera.AddComponent(typeof(Camera));

			Root = new GameObject("HeroTime");
			Localization localization = Add<Localization>(Root);
			if (language != null) localization.Load(language);
			// A font object is registered only when the language maps the key to a different
			// value; these entries survive because Scene.Load clears Resources before it builds,
			// not after.
			foreach (string key in new[] { "Font", "DlgFont" }) {
				string font = localization.Get(key);
				if (font != key) Resources.Items["Fonts/" + font] = new GameObject(font).AddComponent(typeof(UIFont)).gameObject;
			}
			Character roster = Add<Character>(Root);
			roster.Characters = new CharacterSheet[names.Length];
			for (int i = 0; i < names.Length; i++) {
				roster.Characters[i] = new CharacterSheet { Name = names[i], AltName = "Shadow " + names[i], Level = i + 1,
					Health = 100 + 20 * i, Attack = 12 + i, Defense = 4 + i / 2f, Throw = 3 + i / 4f, Unlocked = i < 3 };
				if (i < 3) Resources.Items["Audio/Callouts/" + names[i]] = new AudioClip { name = "Callout " + names[i] };
			}
			Add<Game>(Root);
			Add<Survival>(Root);
			Add<BattleController>(Root);
			Root.AddComponent(typeof(AudioSource));
			Add<Audio>(Root);

			// P1 stands at x = -2 and P2 at x = 2, and each body's HitReaction takes hits tagged
			// with the other side.
			for (int side = 1; side <= 2; side++) {
				GameObject fighter = new GameObject("P" + side);
				fighter.transform.position = new Vector3(side == 1 ? -2 : 2, 1, 0);
				fighter.AddComponent(typeof(AnimationController));
				fighter.AddComponent(typeof(Animation));
				GameObject body = new GameObject("P" + side + "Body");
				body.transform.parent = fighter.transform;
				body.transform.position = fighter.transform.position;
				Add<HitReaction>(body, h => h.hitTag = side == 1 ? "P2" : "P1");
			}
			Add<SmoothFollow2D>(camera, f => f.target = GameObject.Find("P1").transform);
			Add<GroundController>(new GameObject("Ground"));
			Add<HitEffect>(new GameObject("HitEffect"), e => e.trigger = "P1Weak");
			EnableOnSelect shower = Add<EnableOnSelect>(new GameObject("EnableOnSelect"));
			// Fill has already made the target child by the time Add returns, so DisableSelf goes
			// on that child object.
			Add<DisableSelf>(shower.target);
			Add<AnimationEvents>(new GameObject("AnimationEvents"), a => { a.eventReceiver = shower.gameObject; a.customFunction = "OnSelect"; });

			Add<DialogueController>(new GameObject("Dialogue"), d => {
				d.key = "Intro";
				d.entries = new List<DialogueEntry> {
					new DialogueEntry { sceneBG = "Dojo", leftImage = "Aiko Avatar", avatarName = "Aiko", dialogueText = "Ready?" },
					new DialogueEntry { sceneBG = "Dojo", rightImage = "Bram Avatar", avatarName = "Bram", dialogueText = "Always." } };
				d.endActions = new[] {
					new DialogueAction { Action = EndActions.MapState, Parameter = (int)MapStates.Mission2 },
					new DialogueAction { Action = EndActions.DialogueState, Parameter = (int)DialogueStates.Mission2Start },
					new DialogueAction { Action = EndActions.TutorialState, Parameter = (int)TutorialStates.Tutorial1 },
					new DialogueAction { Action = EndActions.Level, Parameter = 12 } };
			});
			Add<CampaignMission>(new GameObject("Mission3"), m => { m.MapState = MapStates.Mission3; m.DialogueState = DialogueStates.Mission3Start; m.Finished = true; });
			Add<CampaignMission>(new GameObject("Mission4"), m => { m.MapState = MapStates.Mission4; m.Locked = true; });

			Add<CoinsController>(new GameObject("Shop"));
			new GameObject("ProcessPanel");
			GameObject item = new GameObject("ShopItem");
			item.AddComponent(typeof(BoxCollider));
			Add<Expand>(item);

			Add<CharacterSelectController>(new GameObject("CharacterSelect"));
			Add<HideLockedCharacter>(new GameObject("Tile1"), t => t.characterIndex = 1);
			Add<HideUnlockedCharacter>(new GameObject("Tile2"), t => t.characterIndex = 2);
			Add<DisableIfUnlocked>(new GameObject("UnlockOffer"));
			Add<DisableIfMissionUnlocked>(new GameObject("MissionOffer"));
			GameObject versus = new GameObject("VersusButton");
			versus.AddComponent(typeof(BoxCollider));
			Add<DisableOnMultiplayer>(versus);
			Add<Billboard>(new GameObject("Sprite"));
			hitter = new GameObject("Hitter");
		});
		// The engine draws the first frame before anything can be typed.
		Scene.Frame(FrameTime);
		// Setting both sides to -1 makes the next ShowHealth print both sides after every build,
		// even when the values are the same as before.
		shownHealth = new[] { -1, -1 };
		ShowHealth();
	}

	/// <summary>
	/// The set callback runs before Fill, so a field it assigns counts as set and is not replaced
	/// by a new child.
	/// </summary>
	static T Add<T>(GameObject go, Action<T> set = null) where T : Component
	{
		T component = (T)go.AddComponent(typeof(T));
		if (set != null) set(component);
		Fill(component);
		return component;
	}

	/// <summary>
	/// Fills each unset public field that holds an object, a component or a clip with a new child
	/// of that type, named after the field.
	/// </summary>
	static void Fill(Component component)
	{
		foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			Type type = field.FieldType;
			// Fields that are already set, and fields of any other type such as strings or
			// numbers, are left as they are.
			if (field.GetValue(component) != null) continue;
			if (type == typeof(AudioClip)) field.SetValue(component, new AudioClip { name = field.Name });
			else if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)) {
				GameObject child = new GameObject(field.Name);
				child.transform.parent = component.transform;
				child.transform.position = component.transform.position;
				if (type == typeof(GameObject)) field.SetValue(component, child);
				else if (type == typeof(Transform)) field.SetValue(component, child.transform);
				else {
					Component added = child.AddComponent(type);
					// The new component's own unset fields are filled in the same way, one level
					// deeper.
					Fill(added);
					field.SetValue(component, added);
				}
			}
		}
	}

	/// <summary>
	/// Runs one typed line, then a frame ("frames n" runs n of them).
	/// </summary>
	public static void Read(string line)
	{
		// Splitting into at most three words keeps the argument whole, so "Dialogue Say hi there"
		// sends "hi there"; runs of spaces make no empty words.
		string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
		int count;
		if (words.Length == 2 && words[0] == "frames" && int.TryParse(words[1], out count)) {
			for (int i = 0; i < count; i++)
				Scene.Frame(FrameTime);
			Transform sprite = GameObject.Find("Sprite").transform;
			Console.WriteLine("camera at " + Game.ActiveCamera.transform.position + ", sprite turned to " + sprite.eulerAngles);
		}
		else if (words.Length < 2 || words[0] == "hit" && words.Length < 3) {
			if (words.Length > 0) Console.WriteLine("cannot read: " + line);
			return;
		}
		else {
			bool hit = words[0] == "hit";
			GameObject target = GameObject.Find(words[hit ? 1 : 0]);
			if (target == null) {
				Console.WriteLine("no object named " + words[hit ? 1 : 0]);
				return;
			}
			try {
				if (hit) Hit(target, words[2]);
				else target.SendMessage(words[1], words.Length < 3 ? null : int.TryParse(words[2], out count) ? count : words[2]);
			}
			catch (Exception e) {
				// A method invoked by reflection throws its own error wrapped inside another, so
				// the inner message is the one printed.
				Console.WriteLine("error: " + (e.InnerException ?? e).Message);
			}
			// The frame runs even when the message threw, but not when no object had that name.
			Scene.Frame(FrameTime);
		}
		ShowHealth();
	}

	/// <summary>
	/// A collision from an object with that tag, the contact at the target; the tag's side attacks.
	/// </summary>
	static void Hit(GameObject target, string tag)
	{
		// The tag's prefix picks the attacking side: "P1Weak" gives P1Attack, and any tag that
		// does not start with "P1" gives P2Attack.
		BattleController.Manager.Action = tag.StartsWith("P1") ? ActionStates.P1Attack : ActionStates.P2Attack;
		hitter.tag = tag;
		ContactPoint contact = new ContactPoint { point = target.transform.position, normal = Vector3.up };
		// DontRequireReceiver keeps a target without OnCollisionEnter from logging an error.
		target.SendMessage("OnCollisionEnter", new Collision { gameObject = hitter, contacts = new[] { contact } }, SendMessageOptions.DontRequireReceiver);
	}

	static void ShowHealth()
	{
		// These are the fight's copies in Game.Manager, not the roster's sheets.
		CharacterSheet[] fighters = { Game.Manager.P1, Game.Manager.P2 };
		for (int i = 0; i < 2; i++)
			if (fighters[i].Health != shownHealth[i]) {
				shownHealth[i] = fighters[i].Health;
				Console.WriteLine("P" + (i + 1) + " health " + shownHealth[i]);
			}
	}
}
