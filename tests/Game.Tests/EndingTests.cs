using UnityEngine;

// The end of a battle as the program runs it: the victory screen and its gold, the end-win and
// end-lose screens, the respawn offer through RespawnAds and the ads stand-in, the end of the game.
[Collection("Unity")]
public class EndingTests
{
	/// <summary>
	/// Starts the game, takes slot 0 with that many waves completed and opens the battle of the next
	/// wave; with video, the ads stand-in has a respawn video to play.
	/// </summary>
	static SK_Game Play(int waveCompleted, bool video = false)
	{
		GameStart.Boot();
		rewardAds.videoAvailable = video;
		FileManager.getinstance().SelectGameProgress(0);
		SK_GameProgress.getGameProgess().metaHeroProgress.waveCompleted = waveCompleted;
		SK_ScreenManager.ShowScreenAndSetCrnt(SK_ScreenFactory.ID_SHOP_SCREEN);
		Host.Frame();
		GameStart.Press(GameStart.Find<ShopScreen>().visual.getChildByName("playBtn"));
		MenuTests.Until(() => GameStart.Find<IngameScreen>() != null && GameStart.Find<ToIngameScreen>() == null);
		return SK_Game.getinstance();
	}

	static bool Shown<T>() where T : FlashScreen
	{
		return GameStart.Find<T>() != null && GameStart.Find<TransitionScreen>() == null;
	}

	static MetaHeroProgress progress
	{
		get { return SK_GameProgress.getGameProgess().metaHeroProgress; }
	}

	/// <summary>The hero's part of slot 0's save: waves, gold, ...</summary>
	static string SavedHero()
	{
		string[] parts = PlayerPrefs.GetString(FileManager.PROGRESS_KEY + 0).Split('~');
		return parts[parts.Length - 1];
	}

	static RewardAds rewardAds
	{
		get { return GameObject.Find("RewardAds").GetComponent<RewardAds>(); }
	}

	static RespawnAds respawnAds
	{
		get { return GameObject.Find("RespawnAds").GetComponent<RespawnAds>(); }
	}

	/// <summary>The hero falls; his fall ends in the lose call.</summary>
	static void Fall(SK_Game game)
	{
		game.hero.hp = 0;
		game.hero.Die(null);
	}

	[Fact]
	public void AWonWavePaysKillAndHealthGoldChecksAchievementsSavesAndGoesThroughEndWinToTheShop()
	{
		Host.Reset();
		SK_Game game = Play(4);
		game.battleResult.KilledEnemy(SK_EnemyFactory.ID_BLADE);
		game.battleResult.KilledEnemy(SK_EnemyFactory.ID_SOLDIER);
		game.hero.hp /= 2;
		game.CallWin();
		VictoryScreen victory = GameStart.Find<VictoryScreen>();
		// Wave 5, half the health: 50 + 50 * 5 * 0.4 = 150; two kills at 1 each; no backpack bonus.
		TextField total = (TextField)victory.visual.getChildByName("totalTxt");
		Assert.Equal("152", total.text);
		Assert.Equal(1152, progress.gold);
		Assert.Equal(5, progress.waveCompleted);
		Assert.StartsWith("5[MP]1152[MP]", SavedHero());
		// Five waves done: the first wave trophy's popup.
		Assert.NotNull(GameStart.Find<AchPopupScreen>());
		// The fifth marker of the group plays, then continue shows.
		MovieClip cont = (MovieClip)victory.visual.getChildByName("continueBtn");
		Assert.False(cont.visible);
		MenuTests.Until(() => cont.visible);
		GameStart.Press(cont);
		MenuTests.Until(Shown<EndWinScreen>);
		Assert.False(game.isInit);
		GameStart.Press(GameStart.Find<EndWinScreen>().visual.getChildByName("continueBtn"));
		MenuTests.Until(Shown<ShopScreen>);
	}

	/// <summary>Presses the pause (in battle) or options button; true when it opened.</summary>
	static bool Opened(OptionsScreen screen)
	{
		GameStart.Press(screen.visual.getChildByName("openBtn"));
		return SK_Game.getinstance().optionScreenIsOn;
	}

	[Fact]
	public void OnceTheWaveIsWonThePauseStaysShutAndTheOptionsOpenAgainInTheShop()
	{
		Host.Reset();
		SK_Game game = Play(0);
		Assert.True(Opened(SK_ScreenManager.getpauseScreen()));
		GameStart.Press(MenuTests.Child(SK_ScreenManager.getpauseScreen().visual, "cancelBtn"));
		MenuTests.Until(() => !game.isPaused);
		game.CallWin();
		Assert.False(Opened(SK_ScreenManager.getpauseScreen()));
		GameStart.Find<VictoryScreen>().FinishScreen();
		MenuTests.Until(Shown<EndWinScreen>);
		GameStart.Press(GameStart.Find<EndWinScreen>().visual.getChildByName("continueBtn"));
		MenuTests.Until(Shown<ShopScreen>);
		Assert.True(Opened(SK_ScreenManager.getoptionsScreen()));
	}

	[Fact]
	public void APowerOrThePausePressedDuringTheFallLeavesItToEndInEndLose()
	{
		Host.Reset();
		SK_Game game = Play(2);
		Fall(game);
		GameStart.Press(MenuTests.Child(GameStart.Find<IngameScreen>().visual, "healthPower/btn"));
		Assert.False(Opened(SK_ScreenManager.getpauseScreen()));
		Assert.True(game.hero.IsDead());
		MenuTests.Until(Shown<EndLoseScreen>);
	}

	[Fact]
	public void ALossShowsEndLoseWithTheProgressSavedAndBackGoesToTheShop()
	{
		Host.Reset();
		SK_Game game = Play(2);
		game.AddXp(5);
		game.CallLose(false);
		MenuTests.Until(Shown<EndLoseScreen>);
		Assert.False(game.isInit);
		Assert.StartsWith("2[MP]1005[MP]", SavedHero());
		GameStart.Find<EndLoseScreen>().onBack(null);
		MenuTests.Until(Shown<ShopScreen>);
	}

	[Fact]
	public void AFallenHeroWithNoVideoLosesTheBattle()
	{
		Host.Reset();
		SK_Game game = Play(2);
		Fall(game);
		MenuTests.Until(Shown<EndLoseScreen>);
		Assert.False(respawnAds.EasyTweenStart.isOpen);
	}

	[Fact]
	public void AVideoThatPlayedRevivesTheHeroAfterTheCountdownAndASecondTapIsIgnored()
	{
		Host.Reset();
		SK_Game game = Play(2, true);
		Fall(game);
		MenuTests.Until(() => respawnAds.EasyTweenStart.isOpen);
		Assert.True(game.isPaused);
		respawnAds.onOk();
		respawnAds.onOk();
		// One play: the window closed once and the countdown runs (0 to 4, a second each); a late
		// second completion of the same video starts no second countdown.
		Assert.False(respawnAds.EasyTweenStart.isOpen);
		respawnAds.onVideoDone();
		Host.Frames(36);
		Assert.True(game.hero.IsDead());
		MenuTests.Until(() => !game.hero.IsDead());
		Assert.False(game.isPaused);
		Assert.Equal(1f, game.hero.hpPrct);
		// The countdown's window flipped once a number: five times, so open; the offer stays shut.
		Assert.True(respawnAds.counterTween.isOpen);
		Assert.False(respawnAds.EasyTweenStart.isOpen);
		Host.Frames(60);
		Assert.Null(GameStart.Find<EndLoseScreen>());
		// Fighting again, he may pause.
		Assert.True(Opened(SK_ScreenManager.getpauseScreen()));
	}

	[Fact]
	public void CancelOnTheRespawnOfferLosesTheBattle()
	{
		Host.Reset();
		SK_Game game = Play(2, true);
		Fall(game);
		MenuTests.Until(() => respawnAds.EasyTweenStart.isOpen);
		respawnAds.onCancel();
		Assert.False(respawnAds.EasyTweenStart.isOpen);
		MenuTests.Until(Shown<EndLoseScreen>);
	}

	[Fact]
	public void AVideoThatFailsOnceAcceptedLosesTheBattleWithTheOfferShut()
	{
		Host.Reset();
		SK_Game game = Play(2, true);
		Fall(game);
		MenuTests.Until(() => respawnAds.EasyTweenStart.isOpen);
		rewardAds.videoAvailable = false;
		respawnAds.onOk();
		Assert.False(respawnAds.EasyTweenStart.isOpen);
		MenuTests.Until(Shown<EndLoseScreen>);
		Assert.False(respawnAds.EasyTweenStart.isOpen);
	}

	[Fact]
	public void AfterTheWave30HammerBossTheHeroFightsTheThreeBossesAndKillingThemWinsTheLastWave()
	{
		Host.Reset();
		SK_Game game = Play(29);
		WaveManager waves = game.levelEvent1.waveManager;
		SK_EnemyManager enemies = (SK_EnemyManager)game.enemyManager;
		// The schedule ends and the field is cleared: the hammer boss comes with its dialog and message.
		waves.Stop(false);
		enemies.DieAllEnemy();
		GameStart.WaitFor<NewEnemyScreen>(60).onSkip(null);
		GameStart.Press(MenuTests.Child(GameStart.WaitFor<QuestionBoxScreen>(60).visual, "panel/ok"));
		// Its fall brings the three bosses and their dialog; after it the hero fights on.
		waves.boss.Die(null);
		GameStart.WaitFor<NewEnemyScreen>(100).onSkip(null);
		Assert.Equal(3, enemies.numActive);
		GameStart.Hold(500, 250, true);
		Host.Frames(30);
		Assert.True(game.hero.handleShoot);
		Assert.True(game.hero.canBeHit);
		GameStart.Hold(500, 250, false);
		enemies.DieAllEnemy();
		MenuTests.Until(Shown<VictoryScreen>);
		Assert.Equal(30, progress.waveCompleted);
		GameStart.Find<VictoryScreen>().FinishScreen();
		MenuTests.Until(Shown<EndGameScreen>);
	}

	[Fact]
	public void TheWave30FinaleEndsTheGameWithTheFinalDialogThenItsMessage()
	{
		Host.Reset();
		SK_Game game = Play(29);
		game.levelEvent1.waveManager.BossDieAnimFinished();
		game.CallWin();
		GameStart.Find<VictoryScreen>().FinishScreen();
		MenuTests.Until(Shown<EndGameScreen>);
		Assert.False(Opened(SK_ScreenManager.getpauseScreen()));
		// The dialog types its sentences one after the other; the message waits for its end.
		Host.Frames(100);
		Assert.Null(GameStart.Find<QuestionBoxScreen>());
		for (int i = 0; i < 2000 && GameStart.Find<QuestionBoxScreen>() == null; i++)
			Host.Frame();
		QuestionBoxScreen msg = GameStart.Find<QuestionBoxScreen>();
		Assert.Equal(TextFactory.getinstance().GetMsg(SK_TextFactory.ID_MSG_END_GAME), ((TextField)MenuTests.Child(msg.visual, "panel/descMc/descTxt0")).text);
		// A dialog with no sentence is over at once.
		DialogView empty = new DialogView(GameStart.Find<EndGameScreen>().visual);
		empty.StartDialog(new MetaDialog());
		empty.Update();
		GameStart.Press(MenuTests.Child(msg.visual, "panel/ok"));
		MenuTests.Until(Shown<EndWinScreen>);
	}

	[Fact]
	public void BattleGoldIsKillAndHealthGoldTimesTheBackpackBonusDoubledByTheDoubler()
	{
		Host.Reset();
		GameStart.Boot();
		FileManager.getinstance().SelectGameProgress(0);
		MetaBattleResult r = new MetaBattleResult();
		r.ResetKilledEnemy(3);
		r.hpRemaning = 0.5;
		r.KilledEnemy(-1);
		r.KilledEnemy(12345);
		Assert.Equal(0, r.killCountForWave);
		Assert.Equal(110, r.moneyForHP);
		// A new wave zeroes the kills and keeps the health: 50 + 50 * 0.4 at wave 1.
		r.KilledEnemy(SK_EnemyFactory.ID_RUNNER);
		r.ResetKilledEnemy(1);
		Assert.Equal(0, r.moneyForKill);
		Assert.Equal(70, r.moneyForHP);
		r.ResetKilledEnemy(3);
		r.KilledEnemy(SK_EnemyFactory.ID_RUNNER);
		progress.metaBackPack.value = 3;
		progress.hasX2 = 1;
		int gold = progress.gold;
		int collected = progress.goldCollected;
		r.ApplyToGame();
		// (1 + 110) * (1 + 20%) * 2 = 266.4.
		Assert.Equal(gold + 266, progress.gold);
		Assert.Equal(collected + 266, progress.goldCollected);
		// A save with no backpack level has no bonus.
		progress.metaBackPack.value = 0;
		progress.hasX2 = 0;
		Assert.Equal(1, r.bonus);
	}

	[Fact]
	public void TheVictoryMarkersShowTheWavesDoneInTheGroupOfFiveAndPlayTheLast()
	{
		Host.Reset();
		SK_Game game = Play(6);
		game.CallWin();
		MovieClip group = (MovieClip)GameStart.Find<VictoryScreen>().visual.getChildByName("victoryGroupView");
		MovieClip done = (MovieClip)group.getChildByName("numWave0");
		MovieClip last = (MovieClip)group.getChildByName("numWave1");
		Assert.True(done.visible);
		Assert.True(last.visible);
		Assert.False(group.getChildByName("numWave2").visible);
		Assert.False(group.getChildByName("numWave4").visible);
		MenuTests.Until(() => last.currentFrame == last.totalFrames);
	}
}
