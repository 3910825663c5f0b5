/*
 * Drives whole battles through Host, using GameStart's helpers (Play, WaitFor, Press, Hold, Click)
 * brought in by the static using. Each test opens a battle, feeds mouse, touch or focus input,
 * advances frames and checks the game, hero, enemies and HUD. The "Unity" collection keeps xunit
 * from running these tests in parallel with each other, because Host and the game's singletons are
 * shared static state. Every test that touches the game calls Host.Reset first. The swept-circle
 * test builds its own Actor and circles and needs no reset.
 */
using static GameStart;
using UnityEngine;
using Dalmeno;

[Collection("Unity")]
public class BattleTests
{
	[Fact]
	public void PlayFromTheShopStartsTheNextWaveAndWaveOnesTutorialHoldsItUntilPlayThenStartShows()
	{
		Host.Reset();
		// Play's argument is the number of waves already completed, so Play(0) opens wave 1, as
		// the wave assertion shows.
		SK_Game game = Play(0);
		Assert.Null(GameStart.Find<ShopScreen>());
		Assert.True(game.isInit);
		Assert.Equal(1, game.levelEvent1.waveManager.wave);
		// Wave 1 opens with its story dialog; skipping it lets the schedule go on.
		WaitFor<NewEnemyScreen>(60).onSkip(null);
		// The tutorial only comes after the dialog is skipped, and it pauses the game.
		TutorialScreen tuto = WaitFor<TutorialScreen>(60);
		Assert.NotNull(tuto);
		Assert.True(game.isPaused);
		// Sixty idle frames with the tutorial open show that the start message is held back by the
		// tutorial, not just slow to arrive.
		Host.Frames(60);
		Assert.Null(GameStart.Find<StartMsgScreen>());
		Press(tuto.playBtn);
		Assert.False(game.isPaused);
		StartMsgScreen start = WaitFor<StartMsgScreen>(30);
		Assert.Equal("1", start.waveTxt.text);
	}

	[Fact]
	public void ABattleAfterWaveFourIsWaveFiveWithNoTutorial()
	{
		Host.Reset();
		// Play(4) opens wave 5. The start message must arrive within 60 frames, and no tutorial
		// screen may exist.
		SK_Game game = Play(4);
		Assert.Equal(5, game.levelEvent1.waveManager.wave);
		Assert.NotNull(WaitFor<StartMsgScreen>(60));
		Assert.Null(GameStart.Find<TutorialScreen>());
	}

	[Fact]
	public void HoldingTheMouseStandsTheHeroToShootAtThePointerAndReleasingCrouchesHimOutOfReach()
	{
		Host.Reset();
		Hero hero = Play(2).hero;
		// The point (500, 100) has to lie right of and above the hero for the aim checks to hold:
		// aim x > 0 and y < 0.
		Hold(500, 100, true);
		Host.Frames(20);
		Assert.True(hero.handleShoot);
		Assert.True(hero.handleAim.x > 0 && hero.handleAim.y < 0);
		Assert.False(hero.isCrouched);
		Assert.True(hero.canBeHit);
		// A coolDown under 1 is read as the weapon having been used during the twenty frames. The
		// HUD test ties this value to the heat bar's scale.
		Assert.True(hero.weapon.coolDown < 1);
		Hold(500, 100, false);
		Host.Frames(20);
		Assert.False(hero.handleShoot);
		// Released, he crouches and canBeHit turns false, which is the state the hit test below
		// relies on.
		Assert.True(hero.isCrouched);
		Assert.False(hero.canBeHit);
	}

	[Fact]
	public void OnATouchScreenATouchInTheLeftQuarterCancelsShooting()
	{
		Host.Reset();
		Hero hero = Play(2).hero;
		// With the platform set to Android, the touches given to Host are the input.
		Host.SetPlatform(RuntimePlatform.Android);
		Touch right = new Touch { position = new Vector2(Screen.width * 0.8f, Screen.height * 0.5f), phase = TouchPhase.Stationary };
		// The first touch at 0.8 of the width shoots. The second, at 0.1, is in the left quarter
		// and needs its own fingerId, since the first keeps the default 0.
		Touch left = new Touch { fingerId = 1, position = new Vector2(Screen.width * 0.1f, Screen.height * 0.5f), phase = TouchPhase.Stationary };
		Host.SetTouches(right);
		Host.Frame();
		Assert.True(hero.handleShoot);
		Host.SetTouches(right, left);
		Host.Frame();
		Assert.False(hero.handleShoot);
	}

	[Fact]
	public void TheHudFollowsHealthHeatWaveAndGold()
	{
		Host.Reset();
		SK_Game game = Play(2);
		IngameScreen ingame = game.ingame;
		// HUD parts are reached by child names in the screen's symbol tree. A missing name gives
		// null, and the next getChildByName then throws.
		MovieClip hpBar = (MovieClip)((MovieClip)((MovieClip)ingame.visual.getChildByName("hpBar")).getChildByName("hpPanel")).getChildByName("bar");
		MovieClip heatBar = (MovieClip)((MovieClip)((MovieClip)ingame.visual.getChildByName("cooldownBar")).getChildByName("cooldownPanel")).getChildByName("bar");
		TextField waveTxt = (TextField)((MovieClip)ingame.visual.getChildByName("waveView")).getChildByName("waveTxt");
		TextField moneyTxt = (TextField)((MovieClip)((MovieClip)ingame.visual.getChildByName("moneyView")).getChildByName("moneyMc")).getChildByName("moneyTxt");
		// Play(2) opens wave 3, which shows as "3".
		Assert.Equal("3", waveTxt.text);

		// Setting hp directly skips damage handling, so Refresh pushes the value to the HUD. The
		// 200 frames let the bar settle before it is compared to two decimals.
		game.hero.hp = 30;
		ingame.Refresh();
		Host.Frames(200);
		Assert.Equal(0.25f, hpBar.scaleX, 2);

		Hold(500, 100, true);
		Host.Frames(30);
		Assert.True(heatBar.scaleX < 0.99f);
		// The heat bar's scale follows weapon.coolDown to one decimal.
		Assert.Equal((float)game.hero.weapon.coolDown, heatBar.scaleX, 1);

		// Gold is read first because the save's starting gold isn't fixed here. XP added in battle
		// must show one-for-one in the money text.
		int gold = SK_GameProgress.getGameProgess().metaHeroProgress.gold;
		game.AddXp(25);
		Assert.Equal((gold + 25).ToString(), moneyTxt.text);
	}

	[Fact]
	public void PauseResumesOrAsksBeforeRestartingOrQuittingAndNoLeavesThingsAsTheyWere()
	{
		Host.Reset();
		SK_Game game = Play(2);
		PauseScreen pause = GameStart.Find<PauseScreen>();
		MovieClip openBtn = (MovieClip)pause.visual.getChildByName("openBtn");

		Press(openBtn);
		Assert.True(game.isPaused);
		Press((MovieClip)pause.visual.getChildByName("cancelBtn"));
		// Forty frames let the menu close before isPaused is checked.
		Host.Frames(40);
		Assert.False(game.isPaused);

		Press(openBtn);
		Press(pause.quitBtn);
		// Answering no to quit must leave the battle running and still paused, with no lose
		// screen.
		Press(GameStart.Find<QuestionBoxScreen>().panel.getChildByName("no"));
		Host.Frames(40);
		Assert.True(game.isInit);
		Assert.True(game.isPaused);
		Assert.Null(GameStart.Find<EndLoseScreen>());

		Hero oldHero = game.hero;
		Press(pause.restartBtn);
		Press(GameStart.Find<QuestionBoxScreen>().panel.getChildByName("yes"));
		// Restart is confirmed. The loop waits up to 100 frames for a new Hero object and for the
		// transition screen to go; the same wave then restarts unpaused.
		for (int i = 0; i < 100 && (game.hero == oldHero || GameStart.Find<ToIngameScreen>() != null); i++)
			Host.Frame();
		Assert.NotSame(oldHero, game.hero);
		Assert.Equal(3, game.levelEvent1.waveManager.wave);
		Assert.False(game.isPaused);

		Press(openBtn);
		Press(pause.quitBtn);
		// A confirmed quit ends on the lose screen: isInit turns false and the in-game screen is
		// removed.
		Press(GameStart.Find<QuestionBoxScreen>().panel.getChildByName("yes"));
		Assert.NotNull(WaitFor<EndLoseScreen>(100));
		Assert.False(game.isInit);
		Assert.Null(GameStart.Find<IngameScreen>());
	}

	[Fact]
	public void AfterResumeThePauseMenusContentIsHiddenAndAClickWhereRestartWasAsksNothing()
	{
		Host.Reset();
		SK_Game game = Play(2);
		PauseScreen pause = GameStart.Find<PauseScreen>();
		Press(pause.openBtn);
		Press(pause.cancelBtn);
		Host.Frames(40);
		// After cancel and 40 frames, every part of the pause menu is hidden.
		Assert.False(pause.panel.visible || pause.cancelBtn.visible || pause.restartBtn.visible || pause.quitBtn.visible);
		// A click at (310, 400), where restart sat, must neither open the question box nor pause.
		Click(310, 400);
		Assert.Null(GameStart.Find<QuestionBoxScreen>());
		Assert.False(game.isPaused);
	}

	[Fact]
	public void AHitOrAPickupRefreshesItsBarOrGoldAndLeavesTheBossBarsHeadWhereItIs()
	{
		Host.Reset();
		SK_Game game = Play(2);
		Host.Frames(600);
		DisplayObject head = MenuTests.Child(game.ingame.visual, "bossBar/bossMc");
		MovieClip hpBar = (MovieClip)MenuTests.Child(game.ingame.visual, "hpBar/hpPanel/bar");
		Hold(500, 100, true);
		Host.Frames(20);
		// The head's x is sampled while shooting. A hit and a pickup must leave it exactly
		// unchanged, hence the equality check.
		float x = head.x;
		Assert.True(x < 120);
		// This hit lands while he stands, so it hurts. After release and 200 frames, the bar has
		// to match hpPrct.
		game.hero.circleCol.OnHit(new Ammo { dmg = 30 }, null);
		game.AddXp(5);
		Assert.Equal(x, head.x);
		Hold(500, 100, false);
		Host.Frames(200);
		Assert.Equal(game.hero.hpPrct, hpBar.scaleX, 2);
	}

	[Fact]
	public void TheHudsGoldHasNoPlusSoAClickThereOpensNoMoreGold()
	{
		Host.Reset();
		Play(2);
		Click(650, 460);
		// No MoreGoldScreen opens within 60 frames, so WaitFor returns null.
		Assert.Null(WaitFor<MoreGoldScreen>(60));
	}

	[Fact]
	public void ThePowersDoNotRechargeWhileTheLostFocusScreenPausesTheGame()
	{
		Host.Reset();
		SK_Game game = Play(2);
		MovieClip grenade = (MovieClip)MenuTests.Child(game.ingame.visual, "grenadePower/btn");
		// Using the grenade hides its button. Lost focus pauses the game, and 150 paused frames
		// must not bring the button back.
		Press(grenade);
		Host.Frame();
		Assert.False(grenade.visible);
		Host.SetFocus(false);
		Assert.True(game.isPaused);
		Host.Frames(150);
		Assert.False(grenade.visible);
	}

	[Fact]
	public void APressInTheLeftQuarterRollsTheHeroOneLaneTowardItAndHeStopsOnTheLane()
	{
		Host.Reset();
		Hero hero = Play(2).hero;
		Assert.True(hero.isOnCenter);
		// A press at x 60, in the left quarter, 150 above lane 1's height moves him up to lane 0.
		// The 40 frames after release cover the roll.
		Hold(60, Hero.GetSpotY(1) - 150, true);
		Host.Frame();
		Hold(60, Hero.GetSpotY(1) - 150, false);
		Host.Frames(40);
		Assert.Equal(Hero.GetSpotY(0), hero.py);
		Assert.False(hero.isOnCenter);
		// No lane above the top one.
		Hold(60, 20, true);
		Host.Frame();
		Hold(60, 20, false);
		Host.Frames(40);
		Assert.Equal(Hero.GetSpotY(0), hero.py);
		// A press near his own lane's height doesn't move him.
		Hold(60, Hero.GetSpotY(0) - 60, true);
		Host.Frame();
		Hold(60, Hero.GetSpotY(0) - 60, false);
		Host.Frames(40);
		Assert.Equal(Hero.GetSpotY(0), hero.py);
	}

	[Fact]
	public void TheAimNeverPointsBehindTheHero()
	{
		Host.Reset();
		Hero hero = Play(2).hero;
		// The pointer sits 50 to his left and 200 above. The aim is clamped to straight up (0, -1)
		// instead of pointing back.
		Hold(hero.px - 50, hero.py - 200, false);
		Host.Frame();
		Assert.Equal(0f, hero.handleAim.x);
		Assert.Equal(-1f, hero.handleAim.y, 3);
	}

	[Fact]
	public void TheWaveIsWonOnceWhenItsScheduleIsDoneAndNoEnemyIsLeftNotBefore()
	{
		Host.Reset();
		SK_Game game = Play(2);
		WaveManager waves = game.levelEvent1.waveManager;
		// One enemy is placed on lane 0 before the schedule stops, so the schedule is done but the
		// field isn't clear, and no victory may show.
		EnemyCreator.CreateEnemyFromModel(ModelEnemyEnum.SOLDIER, 600, Hero.GetSpotY(0));
		waves.Stop(true);
		Host.Frames(5);
		Assert.Null(GameStart.Find<VictoryScreen>());
		SK_EnemyManager enemies = (SK_EnemyManager)game.enemyManager;
		// Enemies are removed through the manager until none are active. Victory then shows, and
		// exactly one VictoryScreen is among the active screens.
		while (enemies.numActive > 0)
			enemies.DestroyFactoryObject(enemies.activeFactoryObjects[0]);
		Host.Frames(3);
		Assert.NotNull(GameStart.Find<VictoryScreen>());
		Assert.Single(System.Array.FindAll(ScreenManager.getinstance().activeFactoryObjects, o => o is VictoryScreen));
	}

	[Fact]
	public void ASweptCircleFindsTheFirstCircleOnItsPathAndMissesThoseOffIt()
	{
		// The probe has radius 10 and moves 1000 along x over time 1. 'off' at y 100 lies beyond
		// 10 + 20 of the path. 'near' at x 200 is reached before 'far' at x 500.
		Actor probe = new Actor();
		probe.px = 0;
		probe.py = 0;
		probe.vx = 1000;
		probe.vy = 0;
		probe.rayon = 10;
		Circle off = new Circle(300, 100, 20);
		Circle far = new Circle(500, 5, 20);
		Circle near = new Circle(200, -15, 20);
		CollisionFlash2D col = EquationVecto.CheckCollision(probe, null, new Circle[] { off, far, near }, 1);
		Assert.Same(near, col.circle);
		// pointOfCollision carries the hit circle's centre x.
		Assert.Equal(200, col.pointOfCollision.x);
		// Touching: the centres are rayon + radius = 30 apart.
		float dx = col.pointOfCollision.x - col.pFirstCollision.x;
		float dy = col.pointOfCollision.y - col.pFirstCollision.y;
		Assert.Equal(30f, (float)System.Math.Sqrt(dx * dx + dy * dy), 2);
		// With only the missed circle, the result is null.
		Assert.Null(EquationVecto.CheckCollision(probe, null, new Circle[] { off }, 1));
	}

	[Fact]
	public void AShakeJoltsTheBattleForItsFramesThenPutsItBackWhereItWas()
	{
		Host.Reset();
		SK_Game game = Play(2);
		MovieClip world = game.actionLayer.container;
		// A shake of 3 lasts 3 frames, and one more frame puts the action layer's container back
		// at the origin.
		game.camera.ShakeCamera(3);
		Assert.True(game.camera.isShaking);
		Host.Frames(3);
		Assert.False(game.camera.isShaking);
		Host.Frame();
		Assert.Equal(0f, world.x);
		Assert.Equal(0f, world.y);
	}

	[Fact]
	public void OnlyAShotOnTheHerosOwnCircleHurtsHimAndOnlyWhileHeStandsToShoot()
	{
		Host.Reset();
		SK_Game game = Play(2);
		game.levelEvent1.waveManager.Hold(true);
		Hero hero = game.hero;
		Ammo shot = new Ammo { dmg = 10 };
		double full = hero.hp;
		// Crouched at the start, the hero takes no damage.
		hero.circleCol.OnHit(shot, null);
		Assert.Equal(full, hero.hp);
		Hold(500, 100, true);
		Host.Frames(20);
		hero.circleCol.OnHit(shot, null);
		Assert.Equal(full - 10, hero.hp);
		// Two calls leave hp unchanged: a hit on another circle, even one owned by the hero at his
		// position, and a hit on his own circle by a circle rather than a shot.
		hero.OnOwnerHit(new CircleCollision(hero.px, hero.py, 13, hero), shot, null);
		hero.OnOwnerHit(hero.circleCol, new CircleCollision(0, 0, 13, null), null);
		Assert.Equal(full - 10, hero.hp);
	}
}
