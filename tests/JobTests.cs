/*
 * Each test builds the example scene, sends it text commands through Read, and then checks labels,
 * sprites, sounds, reported app events or store requests. The SceneTest constructor resets the
 * shared statics first. As a result, every test starts with empty event and store lists and both
 * player indexes at zero.
 */
using System;
using System.IO;
using System.Linq;
using Muneris.AppEvent;
using Muneris.VirtualStore;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each thing the game's scripts do, played through the example's scene.
/// </summary>
public class JobTests : SceneTest
{
	[Fact]
	public void CharacterSelectShowsThePickOnBothPanels()
	{
		// The second argument holds key = value lines, one per line. Here they replace the Health
		// label word and the label font, and the assertions read both back.
		Build(GameModes.Arcade, "Health = Vie\nDlgFont = Serif");
		// Selecting index 1 picks Bram for player one, and player two's panel is expected to be
		// filled as well.
		Read("CharacterSelect OnSelect 1");

		Assert.Equal("Bram", Game.Manager.P1.Name);
		Assert.Equal("Bram", Label("P1Name"));
		Assert.Equal("[7ba006]Vie[-] 120", Label("P1Health"));
		Assert.Equal("[7ba006]Level[-] 2", Label("P1Level"));
		Assert.Equal("13", Label("P1Attack"));
		Assert.Equal("4.5", Label("P1Defense"));
		Assert.Equal("3.25", Label("P1Break"));
		Assert.Equal("Bram Portrait", Get<UISprite>("P1Image").spriteName);
		Assert.Equal("Shadow Aiko", Label("P2Name"));
		Assert.Equal("[7ba006]Vie[-] 100", Label("P2Health"));
		Assert.Equal("Serif", Get<UILabel>("P1Health").font.name);
		Assert.Equal("Callout Bram", LastSound());
		Assert.Equal("Character Select", AppEvents.Reported.Last().Key);
		Assert.Equal("Bram", AppEvents.Reported.Last().Value["selected"]);
	}

	[Fact]
	public void CoinShopAsksTheStoreAndItemsOpenAndProcess()
	{
		Build();
		Game.Coins = 250;
		Read("Shop GetCoins 2");

		Assert.Equal("250", Label("Coins"));
		Assert.Equal(new[] { "package2" }, VirtualStore.Requested);
		// While the purchase is pending, every box collider in the scene is expected to be
		// disabled.
		Assert.All(UnityEngine.Object.FindObjectsOfType(typeof(BoxCollider)), c => Assert.False(((BoxCollider)c).enabled));
		Assert.Equal("30000 Coins", AppEvents.Reported.Single(e => e.Key == "Coin Shop").Value["selected"]);

		Expand item = Get<Expand>("ShopItem");
		Read("ShopItem Close");
		Assert.Equal(0, item.Info.color.a);
		// After Open and then ProcessPurchase, the processing window should exist as a clone
		// parented under ProcessPanel at unit scale.
		Read("ShopItem Open", "ShopItem ProcessPurchase");
		Assert.True(item.BuyLabel.color.a > 1);
		Transform window = GameObject.Find("ProcessWindow(Clone)").transform;
		Assert.Equal("ProcessPanel", window.parent.name);
		Assert.Equal(1, window.localScale.x);
	}

	[Fact]
	public void MissionTilesOpenTheirMissionOrThePopup()
	{
		Build();
		// Console output is captured so the test can see the LoadPopup broadcast. The finally
		// block puts the original writer back even if Read throws.
		StringWriter log = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(log);
		try { Read("Mission4 OnSelectMission"); }
		finally { Console.SetOut(console); }

		Assert.Contains("broadcast LoadPopup", log.ToString());
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal("Locked", Get<CampaignMission>("Mission4").GoText.text);
		Assert.False(Get<CampaignMission>("Mission4").Check.active);
		Assert.True(Get<CampaignMission>("Mission3").Check.active);

		// Mission3 is not locked, so selecting it loads scene 11 and sets that mission's map and
		// dialogue states.
		Read("Mission3 OnSelectMission");
		Assert.Equal(11, Application.loadedLevel);
		Assert.Equal(MapStates.Mission3, Game.MapState);
		Assert.Equal(DialogueStates.Mission3Start, Game.DialogueState);
	}

	[Fact]
	public void DialogueTypesALineAndMovesOn()
	{
		Build(GameModes.Story, "Aiko = Aïko\nIntroDialogue0 = Prêt ?");
		// After five frames only two characters of the overridden line are typed. The first OnNext
		// completes the line, and the second moves to the next speaker, starting again at one
		// character.
		Read("frames 5");

		Assert.Equal("Dojo", Get<UISprite>("sprSceneBG").spriteName);
		Assert.Equal("Aiko Avatar", Get<UISprite>("sprLeftAvatar").spriteName);
		Assert.False(Get<DialogueController>("Dialogue").sprRightAvatar.gameObject.active);
		Assert.Equal("Aïko", Label("txtName"));
		Assert.Equal("Pr", Label("txtDialogue"));
		Read("Dialogue OnNext");
		Assert.Equal("Prêt ?", Label("txtDialogue"));
		Read("Dialogue OnNext");
		Assert.Equal("Bram", Label("txtName"));
		Assert.Equal("A", Label("txtDialogue"));
	}

	[Fact]
	public void AHitOnAFighterHurtsItAndShowsTheFlinch()
	{
		Build();
		// The command names the collider that was struck and the attack. A medium hit from player
		// two costs player one 8 of 100 health.
		Read("hit P1Body P2Medium");

		Assert.Equal(100 - 8, Game.Manager.P1.Health);
		Assert.True(Get<Animation>("P1").IsPlaying("Flinch2"));
		Assert.Equal(new Vector3(-2, 1, 0).ToString(), GameObject.Find("hitFX(Clone)").transform.position.ToString());
		Assert.Equal("mediumHit", LastSound());
	}

	[Fact]
	public void GroundEffectsAndAnimationEventsAnswerTheirTriggers()
	{
		Build();
		Read("hit Ground P2Strong", "hit HitEffect P1Weak", "AnimationEvents SendCallback");

		Assert.NotNull(GameObject.Find("groundFX(Clone)"));
		Assert.NotNull(GameObject.Find("fx(Clone)"));
		Assert.Equal("sfx", LastSound());
		Assert.True(Get<EnableOnSelect>("EnableOnSelect").target.active);
		Read("frames 20", "hit Ground P1Low");
		Assert.NotNull(GameObject.Find("sprayFX(Clone)"));
	}

	[Fact]
	public void CameraFollowsInXYAndTheSpriteTurnsOnlyAboutY()
	{
		Build();
		Read("frames 1");
		Transform camera = Game.ActiveCamera.transform;
		// After one frame the camera has only partly moved, so x lies strictly between 0 and -2.
		// After 60 frames it sits at (-2, 1) with z kept at -10.
		Assert.InRange(camera.position.x, -1.9f, -0.01f);

		Read("frames 60");
		Assert.Equal("(-2, 1, -10)", camera.position.ToString());
		// X and Z stay at zero, so the sprite turns only about Y.
		Assert.Equal("(0, 210, 0)", GameObject.Find("Sprite").transform.eulerAngles.ToString());
	}

	[Fact]
	public void MenuTogglesFollowThePickAndTheMode()
	{
		Build();
		Assert.False(Get<EnableOnSelect>("EnableOnSelect").target.active);
		Read("CharacterSelect OnSelect 1");

		Assert.True(Get<HideLockedCharacter>("Tile1").highlightTarget.active);
		Assert.False(Get<HideLockedCharacter>("Tile1").Lock.active);
		Assert.False(Get<HideUnlockedCharacter>("Tile2").highlightTarget.active);
		Assert.False(Get<DisableIfUnlocked>("UnlockOffer").target.active);
		Assert.False(Get<DisableIfMissionUnlocked>("MissionOffer").target.active);
		Assert.True(Get<BoxCollider>("VersusButton").enabled);
		Read("CharacterSelect OnSelect 5", "EnableOnSelect OnSelect");
		Assert.True(Get<DisableIfUnlocked>("UnlockOffer").target.active);
		Assert.True(Get<EnableOnSelect>("EnableOnSelect").target.active);

		// Rebuilding in multiplayer and running one frame disables the versus button.
		Build(GameModes.Multiplayer);
		Read("frames 1");
		Assert.False(Get<BoxCollider>("VersusButton").enabled);
	}
}
