/*
 * Checks the branches behind the features: how packets, modes, unlocks, connectivity and
 * promotions change a choice, and how blocks, attacks, hit delays, damage limits and dialogue end
 * actions behave at their edges. Some tests set static state or call controller methods directly
 * before asserting.
 */
using System;
using System.Collections;
using System.Linq;
using Muneris.AppEvent;
using Muneris.VirtualStore;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules, branches and error paths that the game's scripts rest on.
/// </summary>
public class RuleTests : SceneTest
{
	[Fact]
	public void ThePartnersPacketIsReadInOrderAndMustHoldSixFields()
	{
		Build(GameModes.Multiplayer);
		CharacterSelectController select = Get<CharacterSelectController>("CharacterSelect");
		// The fields are level, health, attack, defense, throw and then the fighter index. Index 3
		// gives the name Dax and becomes P2Index. A packet with only three fields throws
		// IndexOutOfRangeException.
		Read("CharacterSelect OnEnemySelect 4,300,20,5,6,3");

		CharacterSheet p2 = Game.Manager.P2;
		Assert.Equal(new object[] { "Dax", 4, 300, 20f, 5f, 6f }, new object[] { p2.Name, p2.Level, p2.Health, p2.Attack, p2.Defense, p2.Throw });
		Assert.Equal(3, Game.P2Index);
		Assert.Equal("Enemy Select", AppEvents.Reported.Last().Key);
		Assert.Throws<IndexOutOfRangeException>(() => select.OnEnemySelect("4,300,20"));
	}

	[Fact]
	public void MultiplayerPicksWaitForThePartnerAndStopOnceConfirmed()
	{
		Build(GameModes.Multiplayer);
		Assert.Equal("", Label("P1Name"));
		// In multiplayer the panel stays empty until PingPong arrives. It then shows the fighter
		// at P1Index 0.
		Read("CharacterSelect PingPong");
		Assert.Equal("Aiko", Label("P1Name"));

		// After OnConfirm, picks are ignored. Deactivating and reactivating the screen lets
		// OnSelect take effect again.
		Read("CharacterSelect OnConfirm", "CharacterSelect OnSelect 2");
		Assert.Equal("Aiko", Game.Manager.P1.Name);
		GameObject screen = GameObject.Find("CharacterSelect");
		screen.SetActiveRecursively(false);
		screen.SetActiveRecursively(true);
		Read("CharacterSelect OnSelect 2");
		Assert.Equal("Cato", Game.Manager.P1.Name);
	}

	[Fact]
	public void SurvivalAssignsAnEnemyAtPlayerOnesLevel()
	{
		Build(GameModes.Survival);
		Read("CharacterSelect OnSelect 1");

		CharacterSheet enemy = Character.Manager.Characters[Game.P2Index];
		Assert.Equal(2, Game.Manager.P2.Level);
		// Player two's health is scaled to player one's level. For example, an enemy sheet with
		// 100 health at level 4 gives 100 * 2 / 4 = 50, truncated to int.
		Assert.Equal((int)(enemy.Health * 2f / enemy.Level), Game.Manager.P2.Health);
		Assert.Equal(enemy.AltName, Label("P2Name"));
		Assert.Equal("[7ba006]Level[-] 2", Label("P2Level"));
	}

	[Fact]
	public void SlideInsRestartOnlyWhenThePickChanges()
	{
		Build();
		TweenPosition slide = Get<CharacterSelectController>("CharacterSelect").P1SlideIn;
		// After 20 frames the slide-in rests at factor 1. Reselecting the same index leaves it
		// there, while a new index restarts it near 0.
		Read("frames 20", "CharacterSelect OnSelect 0");
		Assert.Equal(1, slide.factor);
		Read("CharacterSelect OnSelect 1");
		Assert.True(slide.factor < 0.1f);
	}

	[Fact]
	public void ThePopupOpensUnlocksAndCancels()
	{
		Build();
		GameObject popup = Get<CharacterSelectController>("CharacterSelect").PopupUI;
		Read("CharacterSelect OnLocked");
		Assert.True(popup.active);
		Read("CharacterSelect OnCancel");
		Assert.False(popup.active);
		// Unlocking from the popup loads scene 10 and hides the popup.
		Read("CharacterSelect OnLocked", "CharacterSelect OnUnlock");
		Assert.Equal(10, Application.loadedLevel);
		Assert.False(popup.active);
	}

	[Fact]
	public void ForFighterZeroTheOfferHidesOnlyOnceMoreThanEightAreUnlocked()
	{
		Build();
		GameObject offer = Get<DisableIfUnlocked>("UnlockOffer").target;
		Read("frames 1");
		Assert.True(offer.active);
		foreach (CharacterSheet fighter in Character.Manager.Characters)
			fighter.Unlocked = true;
		Read("frames 1");
		Assert.False(offer.active);
	}

	[Fact]
	public void CoinPacksBuyNothingOfflineAndUsePromotionsForPacksOneToFour()
	{
		Build();
		// Offline, a pack request reaches neither the store nor the event log, and colliders stay
		// enabled.
		Application.internetReachability = NetworkReachability.NotReachable;
		Read("Shop GetCoins 2");
		Assert.Empty(VirtualStore.Requested);
		Assert.Empty(AppEvents.Reported.Where(e => e.Key == "Coin Shop"));
		Assert.True(Get<BoxCollider>("ShopItem").enabled);

		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		// With HasPromotion set to "1", pack 2 becomes promo2, pack 5 stays a package and pack 9
		// requests nothing. The value "yes" does not count as a promotion.
		Muneris.Muneris.Cargo = new Hashtable { { "HasPromotion", "1" } };
		Read("Shop GetCoins 2", "Shop GetCoins 5", "Shop GetCoins 9");
		Assert.Equal(new[] { "promo2", "package5" }, VirtualStore.Requested);
		Muneris.Muneris.Cargo["HasPromotion"] = "yes";
		Read("Shop GetCoins 2");
		Assert.Equal("package2", VirtualStore.Requested.Last());
	}

	[Fact]
	public void ABlockedHitShowsTheBlockAndAnAttackIgnoresHits()
	{
		Build();
		// PlayGroup 7 makes player one block. The strong hit still costs 8 health, but it plays
		// BlockFlinch with the block effect and sound. A second hit 20 frames later costs nothing.
		Read("P1 PlayGroup 7", "hit P1Body P2Strong");
		Assert.True(Get<Animation>("P1").IsPlaying("BlockFlinch"));
		Assert.NotNull(GameObject.Find("blockFX(Clone)"));
		Assert.Null(GameObject.Find("hitFX(Clone)"));
		Assert.Equal("blockHit", LastSound());
		Assert.Equal(100 - 8, Game.Manager.P1.Health);
		Read("frames 20", "hit P1Body P2Strong");
		Assert.Equal(100 - 8, Game.Manager.P1.Health);

		// While Attack1 plays, a hit changes neither health nor the animation.
		Read("frames 20", "P1 PlayGroup 2", "hit P1Body P2Strong");
		Assert.Equal(100 - 8, Game.Manager.P1.Health);
		Assert.True(Get<Animation>("P1").IsPlaying("Attack1"));
	}

	[Fact]
	public void AFighterReactsOncePerHitDelay()
	{
		Build();
		// A second hit in the same moment is not counted. After 20 frames a low hit lands again
		// and plays FallFlinch.
		Read("hit P2Body P1Weak", "hit P2Body P1Weak");
		Assert.Equal(100 - 8, Game.Manager.P2.Health);
		Assert.True(Get<Animation>("P2").IsPlaying("Flinch1"));

		Read("frames 20", "hit P2Body P1Low");
		Assert.Equal(100 - 8 - 8, Game.Manager.P2.Health);
		Assert.True(Get<Animation>("P2").IsPlaying("FallFlinch"));
	}

	[Fact]
	public void DamageIsAtLeastOnePointAndNeverBelowZero()
	{
		Build();
		// Against defense 50, the charge attack still takes 1 point off 2 health. With attack 80,
		// health reaches 0 and goes no lower, and player one keeps 100.
		BattleController.Manager.Action = ActionStates.P1ChargeAttack;
		Game.Manager.P2.Defense = 50;
		Game.Manager.P2.Health = 2;
		BattleController.Manager.ApplyDamage();
		Assert.Equal(1, Game.Manager.P2.Health);
		Game.Manager.P1.Attack = 80;
		BattleController.Manager.ApplyDamage();
		Assert.Equal(0, Game.Manager.P2.Health);
		Assert.Equal(100, Game.Manager.P1.Health);
	}

	[Fact]
	public void DialogueEndActionsRunInOrderAndOnlyAnEarlySkipIsReported()
	{
		Build();
		DialogueController dialogue = Get<DialogueController>("Dialogue");
		// A MapState action with parameter 7 is appended after the existing end actions. The skip
		// then runs all of them, which yields Mission7 alongside the dialogue state, the tutorial
		// state and scene 12.
		dialogue.endActions = dialogue.endActions.Concat(new[] { new DialogueAction { Action = EndActions.MapState, Parameter = 7 } }).ToArray();
		Read("Dialogue OnSkip");
		Assert.Equal("skip", AppEvents.Reported.Single(e => e.Key == "Dialogue").Value["selected"]);
		Assert.Equal(MapStates.Mission7, Game.MapState);
		Assert.Equal(DialogueStates.Mission2Start, Game.DialogueState);
		Assert.Equal(TutorialStates.Tutorial1, Game.TutorialState);
		Assert.Equal(12, Application.loadedLevel);

		AppEvents.Reported.Clear();
		// Stepping through to the last line with OnNext reports nothing.
		Read("Dialogue OnNext", "Dialogue OnNext", "Dialogue OnNext");
		Assert.Empty(AppEvents.Reported);
		Assert.Equal("Always.", Label("txtDialogue"));
	}
}
