/*
 * Drives the shop and its side screens the way a player would, pressing named children of each
 * screen's visual and stepping frames until transitions end. ToShop opens a new game on slot 0,
 * whose hero starts with 1000 gold at wave 1. Hero rereads the current slot each time, so values
 * set through it act on the live game. Purchases go through the NativeIAPBridge on the scene and
 * trophies through AchievementManager, whose missions Missions sets with chosen baselines. Saves
 * are checked by comparing the current slot's encoding with progress0 in PlayerPrefs.
 */
using static GameStart;
using System.Collections.Generic;
using UnityEngine;
using Dalmeno;

// The shop, buying gold, achievements and their popups, as the program runs them.
[Collection("Unity")]
public class ShopTests
{
	/// <summary>
	/// Looks a child up by a slash-separated path under the screen's visual.
	/// </summary>
	static DisplayObject Child(FlashScreen s, string path) { return MenuTests.Child(s.visual, path); }

	/// <summary>
	/// True once a screen of type T exists and no TransitionScreen is running, so presses reach the
	/// settled screen.
	/// </summary>
	static bool Shown<T>() where T : FlashScreen
	{
		return GameStart.Find<T>() != null && GameStart.Find<TransitionScreen>() == null;
	}

	/// <summary>From the start to the shop of a new game on slot 0.</summary>
	static ShopScreen ToShop()
	{
		MenuTests.ToSlots();
		Press(Child(GameStart.Find<GameSelectionScreen>(), "slot0/playBtn"));
		MenuTests.Until(Shown<ShopScreen>);
		return GameStart.Find<ShopScreen>();
	}

	/// <summary>
	/// Read anew on each use, so it follows whichever slot is current.
	/// </summary>
	static MetaHeroProgress Hero
	{
		get { return SK_GameProgress.getGameProgess().metaHeroProgress; }
	}

	static string Text(FlashScreen s, string path) { return ((TextField)Child(s, path)).GetText(); }

	[Fact]
	public void TheShopShowsTheUpgradeAndBuyingTakesTheCostRaisesTheLevelAndSaves()
	{
		Host.Reset();
		ShopScreen shop = ToShop();
		MetaUpgrade body = Hero.metaGunBody;
		// Cost read before buying, since the buy changes the upgrade.
		int cost = body.cost;
		Assert.Equal(1000, Hero.gold);
		// The shop opens on the gun body upgrade at level 1, its cost on the buy button.
		Assert.Equal(cost + "", Text(shop, "buyBtn/costMc/moneyTxt"));
		Assert.Equal("1", Text(shop, "waveTxt"));
		Assert.Equal("UPGRADE_GUN_BODY_TITLE", Text(shop, "textMc/titleTxt0"));
		Assert.Equal("1", Text(shop, "gunBodyBtn/lvlMc/lvlTxt"));
		Assert.Equal("1000", Text(shop, "moneyMc/moneyTxt"));

		// Buying takes the cost from gold, raises the level to 2, refreshes both texts, logs an
		// analytics event and saves slot 0.
		Press(Child(shop, "buyBtn"));
		Assert.Equal(1000 - cost, Hero.gold);
		Assert.Equal(2, body.value);
		Assert.Equal("2", Text(shop, "gunBodyBtn/lvlMc/lvlTxt"));
		Assert.Equal(1000 - cost + "", Text(shop, "moneyMc/moneyTxt"));
		Assert.Contains("Gun Body Upgrade", Analytics.events);
		Assert.Equal(FileManager.getinstance().crntGameProgress.Encode(), PlayerPrefs.GetString("progress0"));
	}

	[Fact]
	public void MovingRightFromTheLastConsumableStaysOnIt()
	{
		Host.Reset();
		ShopScreen shop = ToShop();
		// The shop's view is private, so reflection is used to reach it and move the selection.
		ShopView view = (ShopView)typeof(ShopScreen).GetField("_shopView", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(shop);
		// Freeze is selected; moving right from it leaves it selected, as the title shows.
		Press(Child(shop, "consFreezeBtn"));
		view.SelectRight();
		Assert.Equal("UPGRADE_CONS_FREEZE_TITLE", Text(shop, "textMc/titleTxt0"));
	}

	[Fact]
	public void TooLittleGoldAsksAndYesGoesToMoreGoldWhichLeavesBackToTheShop()
	{
		Host.Reset();
		ShopScreen shop = ToShop();
		// 10 gold is below the gun body cost, so buying asks instead.
		Hero.gold = 10;
		Press(Child(shop, "buyBtn"));
		QuestionBoxScreen box = GameStart.Find<QuestionBoxScreen>();
		Assert.Equal("QUESTION_NOT_ENOUGH_MONEY", Text(box, "panel/descMc/descTxt0"));
		// No closes the box without a transition and buys nothing.
		Press(Child(box, "panel/no"));
		MenuTests.Until(() => GameStart.Find<QuestionBoxScreen>() == null);
		Assert.Null(GameStart.Find<TransitionScreen>());
		Assert.Equal(1, Hero.metaGunBody.value);

		Press(Child(shop, "buyBtn"));
		// Yes swaps the shop for MoreGold; closing that brings a shop back.
		Press(Child(GameStart.Find<QuestionBoxScreen>(), "panel/yes"));
		MenuTests.Until(Shown<MoreGoldScreen>);
		Assert.Null(GameStart.Find<ShopScreen>());

		Press(Child(GameStart.Find<MoreGoldScreen>(), "closeBtn"));
		MenuTests.Until(Shown<ShopScreen>);
		Assert.Null(GameStart.Find<MoreGoldScreen>());
	}

	[Fact]
	public void ALockedUpgradeAndOneAtItsCapCannotBeBought()
	{
		Host.Reset();
		ShopScreen shop = ToShop();
		// Skill health opens at wave 5.
		Press(Child(shop, "consHealthBtn"));
		// A locked upgrade shows --- as its cost, and pressing buy takes nothing.
		Assert.Equal("---", Text(shop, "buyBtn/costMc/moneyTxt"));
		Press(Child(shop, "buyBtn"));
		Assert.Equal(1000, Hero.gold);
		Assert.Equal(1, Hero.metaConsHealth.value);

		// Levels stop at 5 before wave 15, at 7 from it.
		Hero.gold = 100000;
		// At level 5 and wave 1 the buy is refused even with plenty of gold; at wave 15 the same
		// press reaches level 6.
		Hero.metaGunBody.value = 5;
		Press(Child(shop, "gunBodyBtn"));
		Press(Child(shop, "buyBtn"));
		Assert.Equal(5, Hero.metaGunBody.value);
		Assert.Equal(100000, Hero.gold);
		Hero.waveCompleted = 15;
		Press(Child(shop, "buyBtn"));
		Assert.Equal(6, Hero.metaGunBody.value);
	}

	[Fact]
	public void ThePacksAskTheStoreWhichAnswersUnpaidAndOneRequestWaitsAtATime()
	{
		Host.Reset();
		ToShop();
		Press(Child(GameStart.Find<ShopScreen>(), "moneyMc/plusBtn"));
		MenuTests.Until(Shown<MoreGoldScreen>);
		MoreGoldScreen more = GameStart.Find<MoreGoldScreen>();
		// The store bridge lives on the scene object named iap and records each product id it is
		// asked for.
		NativeIAPBridge store = GameObject.Find("iap").GetComponent<NativeIAPBridge>();

		// pack0 asks for gold_pack1; pack2, pressed while that request waits, is dropped.
		Press(Child(more, "pack0"));
		Press(Child(more, "pack2"));
		Assert.Equal(new List<string> { "gold_pack1" }, store.requested);
		// One frame lets the store answer unpaid, leaving gold at 1000.
		Host.Frame();
		Assert.Equal(1000, Hero.gold);
		// The failure cleared the request: the next one goes to the store.
		Press(Child(more, "pack2"));
		Host.Frame();
		Assert.Equal(new List<string> { "gold_pack1", "gold_pack3" }, store.requested);
		Assert.Equal(1000, Hero.gold);
		Assert.False(SK_Game.getinstance().HasX2());

		// Bought (the test's own say): the pack's gold, the doubler.
		store.MarkBought("gold_pack2");
		Press(Child(more, "pack1"));
		Host.Frame();
		Assert.Equal(3000, Hero.gold);
		Assert.Equal("3000", Text(more, "moneyView/moneyMc/moneyTxt"));
		// The doubler turns on HasX2, hides its button and saves slot 0.
		store.MarkBought("coins_doubler");
		Press(Child(more, "x2Btn"));
		Host.Frame();
		Assert.True(SK_Game.getinstance().HasX2());
		Assert.False(Child(more, "x2Btn").visible);
		Assert.Equal(FileManager.getinstance().crntGameProgress.Encode(), PlayerPrefs.GetString("progress0"));
	}

	[Fact]
	public void MoreGoldPutsTheAdsMarkerUnderItsCashWatchButtonsTouchObjectAndTakesItAway()
	{
		Host.Reset();
		ToShop();
		// Twice: the second time under the button drawn then, not the first one's.
		for (int i = 0; i < 2; i++)
		{
			Press(Child(GameStart.Find<ShopScreen>(), "moneyMc/plusBtn"));
			MenuTests.Until(Shown<MoreGoldScreen>);
			// Ten frames let the marker be placed after the screen is shown.
			Host.Frames(10);
			Transform marker = GameObject.Find("MoreGoldAds").transform;
			BoxCollider box = ColliderListener.GetColliderListener(Child(GameStart.Find<MoreGoldScreen>(), "btnCashWatch")).boxCollider;
			// The marker is parented to the collider object built for btnCashWatch, at its center
			// x less 2 and y 110 in that object's local space.
			Assert.Same(box.transform, marker.parent);
			Assert.Equal("listeners_btnCashWatch", box.gameObject.name);
			Assert.Equal(new Vector3(box.center.x - 2, 110, 0), marker.localPosition);
			Press(Child(GameStart.Find<MoreGoldScreen>(), "closeBtn"));
			MenuTests.Until(Shown<ShopScreen>);
			// Closing MoreGold removes the marker.
			Assert.Null(GameObject.Find("MoreGoldAds"));
		}
	}

	static int Popups()
	{
		// How many achievement popups are active at once.
		return ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_ACHIEVEMENT_POPUP_SCREEN);
	}

	[Fact]
	public void AMetGoalBestowsItsTrophyOnceWithOnePopupAtATimeAndSavesIt()
	{
		Host.Reset();
		ToShop();
		AchievementManager ach = AchievementManager.getInstance();
		// A new game's first and third missions are WAVE_1 and SOLDIER_1.
		Assert.Same(ModelTrophyEnum.WAVE_1, ach.missionModel1);
		Assert.Same(ModelTrophyEnum.SOLDIER_1, ach.missionModel3);

		// Wave 5 and 10 soldier kills meet both missions.
		Hero.waveCompleted = 5;
		StatsStatic.getInstance().AddValue(StatsStatic.ID_SOLDIER_KILL, 10);
		ach.CheckAllAchievement();
		ach.CheckWaveAchievement();
		// Kills are checked first: the soldiers' popup, then the wave's once it has gone.
		Assert.Equal(1, Popups());
		MenuTests.Until(() => ach.IsBestowed(ModelTrophyEnum.SOLDIER_1));
		// Each bestowed trophy adds 500 gold: 1500 after the first, 2000 after the second.
		Assert.Equal(1500, Hero.gold);
		Assert.False(ach.IsBestowed(ModelTrophyEnum.WAVE_1));
		Assert.Equal(1, Popups());
		MenuTests.Until(() => ach.IsBestowed(ModelTrophyEnum.WAVE_1));
		MenuTests.Until(() => Popups() == 0);
		Assert.Equal(2000, Hero.gold);
		// Their slots hold missions not done yet, and all of it is saved.
		Assert.False(ach.IsBestowed(ach.missionModel1));
		Assert.False(ach.IsBestowed(ach.missionModel3));
		Assert.Equal(FileManager.getinstance().crntGameProgress.Encode(), PlayerPrefs.GetString("progress0"));

		// Nothing new is met, so a further check opens no popup.
		ach.CheckAllAchievement();
		Host.Frame();
		Assert.Equal(0, Popups());
	}

	/// <summary>Makes the three trophies the missions, with these baselines.</summary>
	static void Missions(ModelTrophy a, ModelTrophy b, ModelTrophy c, float ba, float bb, float bc)
	{
		// Decode takes the three trophy ids, then the three baselines, each followed by the
		// separator.
		string m = AchievementManager.SEPARATOR;
		AchievementManager.getInstance().Decode(a.id + m + b.id + m + c.id + m + ba + m + bb + m + bc + m);
	}

	static bool Done(int slot)
	{
		// missionCompleted holds untyped values, so each is cast to bool.
		return (bool)AchievementManager.getInstance().missionCompleted[slot];
	}

	[Fact]
	public void KillPowerAndDamageCountFromTheirBaselineWhileWavesAndGoldCountWhole()
	{
		Host.Reset();
		ToShop();
		AchievementManager ach = AchievementManager.getInstance();
		StatsStatic stats = StatsStatic.getInstance();
		// Baselines sit 40, 3 and 5000 above the current stats. The additions of 49, 7 and 5999
		// leave counted progress of 9, 4 and 999, one short of each goal, so the first check
		// completes nothing.
		float blades = stats.GetValue(StatsStatic.ID_BLADE_KILL) + 40;
		float grenades = stats.GetValue(StatsStatic.ID_GRENADE_USED) + 3;
		float damage = stats.GetValue(StatsStatic.ID_DMG_DEALT) + 5000;
		stats.AddValue(StatsStatic.ID_BLADE_KILL, 49);
		stats.AddValue(StatsStatic.ID_GRENADE_USED, 7);
		stats.AddValue(StatsStatic.ID_DMG_DEALT, 5999);
		Missions(ModelTrophyEnum.BLADE_1, ModelTrophyEnum.GRENADE_1, ModelTrophyEnum.DAMAGE_1, blades, grenades, damage);
		ach.CheckAllAchievement();
		Assert.Equal(0, Popups());
		// BLADE_1 counts kills above its baseline: 49 added minus 40 gives 9.
		Assert.Equal(9, ach.getMissionProgress(ModelTrophyEnum.BLADE_1));
		// One more of each reaches 10, 5 and 1000 and completes each mission, yet only one popup
		// shows at a time.
		stats.AddValue(StatsStatic.ID_BLADE_KILL, 1);
		ach.CheckKillAchievement();
		Assert.True(Done(0));
		stats.AddValue(StatsStatic.ID_GRENADE_USED, 1);
		ach.CheckPowerAchievement();
		Assert.True(Done(1));
		stats.AddValue(StatsStatic.ID_DMG_DEALT, 1);
		ach.CheckDamageAchievement();
		Assert.True(Done(2));
		Assert.Equal(1, Popups());

		MenuTests.Until(() => Popups() == 0);
		Hero.waveCompleted = 14;
		Hero.goldCollected = 499;
		// The baselines of 10 and 400 are ignored: wave 14 and 499 collected gold fall short,
		// while 15 and 500 count in full and complete.
		Missions(ModelTrophyEnum.WAVE_2, ModelTrophyEnum.COLLECT_GOLD_1, ModelTrophyEnum.SOLDIER2_1, 10, 400, 0);
		ach.CheckAllAchievement();
		Assert.False(Done(0));
		Assert.False(Done(1));
		Hero.waveCompleted = 15;
		Hero.goldCollected = 500;
		ach.CheckWaveAchievement();
		ach.CheckGoldAchievement();
		Assert.True(Done(0));
		Assert.True(Done(1));
	}

	[Fact]
	public void TheShopsMedalOpensTheMissionsWhichShowTheMedalsAndTheHoveredTitle()
	{
		Host.Reset();
		ShopScreen shop = ToShop();
		// Mission 0 is closed so the first medal on the missions screen shows as unlocked.
		AchievementManager.getInstance().CloseAchievement(0);
		// The shop's medal opens the missions over it; their close takes them away.
		Press(Child(shop, "medalBtn"));
		Press(Child(GameStart.Find<AchievementScreen>(), "closeBtn"));
		MenuTests.Until(() => GameStart.Find<AchievementScreen>() == null);
		Assert.Same(shop, GameStart.Find<ShopScreen>());
		Press(Child(shop, "medalBtn"));
		AchievementScreen screen = GameStart.Find<AchievementScreen>();
		// The title shows ROLL_OVER_ACH until a medal is hovered; hovering ach6 shows the soldier
		// trophy's title, and leaving restores it.
		Assert.Equal("ROLL_OVER_ACH", Text(screen, "trophySelectorView/achTitleTxt"));
		Assert.True(Child(screen, "trophySelectorView/ach0/achUnlockMc").visible);
		Assert.False(Child(screen, "trophySelectorView/ach1/achUnlockMc").visible);
		DisplayObject soldier = Child(screen, "trophySelectorView/ach6");
		soldier.dispatchEvent(new MouseEvent(MouseEvent.MOUSE_OVER));
		Assert.Equal("TROPHY_SOLDIER_KILLED", Text(screen, "trophySelectorView/achTitleTxt"));
		soldier.dispatchEvent(new MouseEvent(MouseEvent.MOUSE_OUT));
		Assert.Equal("ROLL_OVER_ACH", Text(screen, "trophySelectorView/achTitleTxt"));

		// Back closes the missions before the shop under them.
		MenuTests.Back();
		MenuTests.Until(() => GameStart.Find<AchievementScreen>() == null);
		Assert.NotNull(GameStart.Find<ShopScreen>());
		MenuTests.Back();
		MenuTests.Until(Shown<GameSelectionScreen>);
		Assert.Null(GameStart.Find<ShopScreen>());
	}
}
