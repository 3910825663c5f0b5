/*
 * Tests enemies, waves, bosses, crates and cash drops by booting a real battle through
 * GameStart.Play and stepping it with Host.Frame, or by calling Update directly while the game is
 * paused. Quiet and BossWave set a battle up, and EnemyCreator adds the enemies a test needs. Shot
 * builds bullets from a MetaAmmo, Frames polls a condition between frames, and Live, IsLive and
 * CountFx read the managers' active lists and the fx containers. Game state lives in singletons
 * and statics, so each test calls Host.Reset and boots a fresh game before touching any manager.
 */
using static GameStart;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Dalmeno;

/// <summary>
/// Both test classes share the "Unity" collection, so xUnit runs them one after another instead of
/// in parallel; they all drive the same host and game singletons.
/// </summary>
[Collection("Unity")]
public class EnemyTests
{
	/// <summary>A battle of that wave whose schedule is dropped: only what the test spawns is there.</summary>
	static SK_Game Quiet(int wave)
	{
		// Play takes the number of waves already completed, so Quiet(3) calls Play(2) and the
		// battle that opens is wave 3.
		SK_Game game = Play(wave - 1);
		// The schedule is stopped as soon as Play returns, before the test adds its own enemies,
		// so later counts and lane checks see only those enemies.
		game.levelEvent1.waveManager.Stop(true);
		return game;
	}

	static T[] Live<T>(FactoryObjectManager manager)
	{
		// The result is an array copy of the matching objects. Tests can therefore kill or destroy
		// objects while looping over it without changing the sequence being read.
		return manager.activeFactoryObjects.OfType<T>().ToArray();
	}

	static bool IsLive(FactoryObjectManager manager, FactoryObject o)
	{
		// An object counts as live only while it is in the manager's active array. Tests use this
		// to see that a bullet hit something, an enemy died, or cash was picked up.
		return System.Array.IndexOf(manager.activeFactoryObjects, o) >= 0;
	}

	static SK_EnemyManager Enemies(SK_Game game)
	{
		// The cast gives access to the hp formulas, GetSpotYForEnemy and DieAllEnemy, which the
		// base manager type does not expose here.
		return (SK_EnemyManager)game.enemyManager;
	}

	/// <summary>A hero bullet of that damage, flying right from (x, y).</summary>
	static Ammo HeroShot(SK_Game game, float x, float y, float dmg)
	{
		// The hero is the owner, and ENEMY1_TEAM is the team value passed. The cash test passes
		// ALLY1_TEAM for a shot owned by a soldier.
		return Shot(game, game.hero, game.teamFactory.ENEMY1_TEAM, x, y, dmg);
	}

	static Ammo Shot(SK_Game game, SK_Actor owner, int team, float x, float y, float dmg)
	{
		MetaAmmo meta = MetaManager.getinstance().CreateMetaAmmo(MK_AmmoFactory.ID_NORMAL_AMMO, game.actionLayer.metaLayer, team, owner);
		meta.x = x;
		meta.y = y;
		// Tests place the bullet 10 units left of its target, so at 5 units per update it arrives
		// in about two updates. That is why Fly is given n = 2.
		meta.vx = 5;
		meta.dmg = dmg;
		return game.ammoManager.CreateAmmo(meta);
	}

	/// <summary>
	/// Returns how many frames ran before the condition held: 0 if it held at once, i after i
	/// frames, max if it held only after the last frame, and -1 if it never held. Callers check
	/// &gt;= 0 for "happened in time" and &gt; 0 for "was not already true".
	/// </summary>
	static int Frames(System.Func<bool> until, int max)
	{
		for (int i = 0; i < max; i++)
		{
			if (until()) return i;
			Host.Frame();
		}
		// The condition is checked once more after the last frame, so an event on frame max still
		// counts.
		return until() ? max : -1;
	}

	/// <summary>The effects playing an animation of that id.</summary>
	static int CountFx(SK_Game game, int animId)
	{
		// Every effect is a container whose first child is the animation view. The id is turned
		// into that view's class, and children are matched by exact type, not by subclass.
		System.Type type = AnimationManager.getinstance().factory.GetClassLink(animId);
		int n = 0;
		// Effects can sit above or below the actors, so both fx containers are scanned.
		foreach (bool above in new[] { true, false })
		{
			DisplayObjectContainer fx = game.actionLayer.GetFxContainer(above);
			for (int i = 0; i < fx.numChildren; i++)
			{
				DisplayObjectContainer c = fx.getChildAt(i) as DisplayObjectContainer;
				if (c != null && c.numChildren > 0 && c.getChildAt(0).GetType() == type) n++;
			}
		}
		return n;
	}

	// ---- C6, C7: an enemy's life ----

	[Fact]
	public void ASoldierRunsToItsLaneShootsThereIsPushedBackByAHitAndDiesWithItsAnimationGoldAndKill()
	{
		// Host.Reset runs before every boot so that host input, focus and frame state do not carry
		// over from the previous test.
		Host.Reset();
		SK_Game game = Quiet(3);
		// The soldier enters at x = 770, to the right of the field, and stops at one of the lanes.
		Enemy soldier = EnemyCreator.CreateEnemyFromModel(ModelEnemyEnum.SOLDIER, 770, Hero.GetSpotY(1));
		Assert.IsType<StandingEnemyRenderer>(soldier.enemyRenderer);
		Assert.Equal(SK_AnimationFactory.ID_SOLDIER_RUN, soldier.enemyRenderer.enemyView.animId);
		// Frames must return more than 0 here: a fresh soldier is running, not attacking, until it
		// reaches its lane.
		Assert.True(Frames(() => soldier.mode == Enemy.ENEMY_ATTACKING_MODE, 600) > 0);
		Assert.True(soldier.px < 700 && soldier.atDestination);
		// The three lanes are at y = 220, 300 and 380; several tests below check against the same
		// values.
		Assert.Contains(soldier.destination.y, new[] { 220f, 300f, 380f });
		Assert.True(Frames(() => Live<RifleAmmo>(game.ammoManager).Any(a => a.owner == soldier), 120) >= 0);
		// Its shots reach the hero while he stands (the mouse held, aiming up and away).
		double heroHp = game.hero.hp;
		Hold(400, 40, true);
		Assert.True(Frames(() => game.hero.hp < heroHp, 300) >= 0);
		Hold(400, 40, false);

		double hp = soldier.hp;
		float kills = StatsStatic.getInstance().GetValue(StatsStatic.ID_SOLDIER_KILL);
		float x = soldier.px;
		// A 1-damage bullet starts 10 units left of the soldier and flies right into it.
		HeroShot(game, soldier.px - 10, soldier.py, 1);
		Assert.True(Frames(() => soldier.mode == Enemy.ENEMY_HIT_MODE, 10) >= 0);
		// One more frame runs after hit mode appears, before hp, push and animation are read.
		Host.Frame();
		Assert.Equal(hp - 1, soldier.hp);
		// The bullet flies right, so being pushed back means a larger px.
		Assert.True(soldier.px > x);
		Assert.Equal(SK_AnimationFactory.ID_FX_SOLDIER_HIT, soldier.enemyRenderer.enemyView.animId);
		Assert.True(Frames(() => soldier.mode == Enemy.ENEMY_ATTACKING_MODE, 300) > 0);

		// The damage equals the soldier's remaining hp, so this one hit kills it.
		HeroShot(game, soldier.px - 10, soldier.py, (float)soldier.hp);
		Assert.True(Frames(() => !IsLive(game.enemyManager, soldier), 10) >= 0);
		Assert.Equal(1, CountFx(game, SK_AnimationFactory.ID_FX_SOLDIER_DIE));
		// The kill is counted twice: in the battle's result (1 for this battle) and in the global
		// stats, which are compared with the value read before the hit because they survive
		// between games.
		Assert.Equal(1f, game.battleResult.soldierKilled.value);
		Assert.Equal(kills + 1, StatsStatic.getInstance().GetValue(StatsStatic.ID_SOLDIER_KILL));
		// The soldier's drop is checked twice: the battle's money for the kill and exactly one
		// CashBonus1 item on the field.
		Assert.Equal((int)MiscConstants.GOLD_DROP_SOLDIER, game.battleResult.moneyForKill);
		Assert.Single(Live<CashBonus1>(game.itemManager));
	}

	// ---- C8: a wave ----

	[Fact]
	public void AWaveSpawnsItsKindsAtItsPaceAndIsWonOnceTheyAreAllDead()
	{
		Host.Reset();
		// Unlike Quiet, the schedule keeps running here, so wave 3 plays by itself.
		SK_Game game = Play(2);
		// These are the factory ids of every kind wave 3 may pick. Each spawned enemy's
		// instanceType must be one of them.
		int[] kinds = ModelEnemyEnum.GetRandomFromLvl(3).Cast<ModelEnemy>().Select(m => m.enemyFactoryInstance).ToArray();
		// The first enemy comes 40 ticks in; with no enemy on the field the schedule runs twice a frame.
		Assert.Equal(0, game.enemyManager.numActive);
		// Worked: 40 ticks at two per frame is 20 frames, so the first enemy must appear between
		// frame 1 and frame 20.
		Assert.InRange(Frames(() => game.enemyManager.numActive > 0, 40), 1, 20);
		int spawned = 0;
		for (int i = 0; i < 2000 && GameStart.Find<VictoryScreen>() == null; i++)
		{
			Host.Frame();
			foreach (Enemy e in Live<Enemy>(game.enemyManager))
			{
				Assert.Contains(e.metaInfo.instanceType, kinds);
				spawned++;
			}
			// Every enemy is killed right after it is counted. The field stays empty, which keeps
			// the faster schedule running, and no enemy is counted again on a later frame, which
			// the exact total below depends on.
			Enemies(game).DieAllEnemy();
		}
		Assert.NotNull(GameStart.Find<VictoryScreen>());
		// Nine enemies, and a burst of three after the fourth and the seventh.
		Assert.Equal(9 + 2 * WaveCreator.MEDIUM_BURST_SIZE, spawned);
		Assert.Equal(spawned, game.battleResult.killCountForWave);
	}

	// ---- B7, B13: the new-enemy screen and its chat ----

	[Fact]
	public void TheNewEnemyScreenPausesWithTheMusicHalvedChatsOnNextAndPlayClosesItAndRestoresThem()
	{
		Host.Reset();
		// With five waves completed, wave 6 starts, and that wave introduces a new enemy.
		SK_Game game = Play(5);
		// The prefs store music volume as a percentage, so it is scaled to 0..1; 80, for example,
		// becomes 0.8.
		float volume = (float)(((SK_GamePrefs)FileManager.getinstance().gamePrefs).musicVolume * 0.01);
		FieldInfo music = typeof(Jukebox).GetField("_musicVolume", BindingFlags.NonPublic | BindingFlags.Instance);
		NewEnemyScreen screen = WaitFor<NewEnemyScreen>(60);
		Assert.NotNull(screen);
		Assert.True(game.isPaused);
		// The last argument compares the values to 3 decimal places, because the stored volume is
		// a float produced by scaling.
		Assert.Equal(volume * 0.5f, (float)music.GetValue(Jukebox.getinstance()), 3);
		// Wave 6 brings the runner, shown mirrored beside the chat.
		Assert.Equal(SK_AnimationFactory.ID_FX_RUNNER_STAND, ((AnimationView)typeof(NewEnemyScreen).GetField("_newEnemyView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen)).animId);
		MovieClip chatGroup = (MovieClip)((MovieClip)screen.panel.getChildByName("panelChat")).getChildByName("chatGroup");
		// The chat group holds three children before any line is shown, and each shown line adds
		// one. The count minus three is therefore the number of lines shown so far.
		Assert.Equal(0, chatGroup.numChildren - 3);
		// Next (clicked at its place, over the screen's catcher of presses) in the first wait starts
		// the chat at the next tick.
		GameStart.Click(650, 440);
		Assert.Equal(1, chatGroup.numChildren - 3);
		// Next is clicked up to 2000 times, once per two frames, until the chat ends and play
		// appears.
		for (int i = 0; i < 2000 && !screen.playBtn.visible; i++)
			GameStart.Click(650, 440);
		Assert.True(screen.playBtn.visible);
		Assert.False(screen.nextBtn.visible || screen.skipBtn.visible);
		GameStart.Click(410, 440);
		Assert.True(Frames(() => GameStart.Find<NewEnemyScreen>() == null, 60) >= 0);
		Assert.False(game.isPaused);
		Assert.Equal(volume, (float)music.GetValue(Jukebox.getinstance()), 3);

		// A chat that opens with a line that skips to the next one ends on it.
		MetaDialog skip = new MetaDialog();
		MetaDialogEnum.CreateSentence(skip, SK_TextFactory.ID_DIALOG_WAVE_31_7, ModelDialogPersoEnum.ENEMY_SOLDIER2, ModelDialogPersoEnum.NULL, ModelDialogPersoEnum.NULL, ModelDialogMoodEnum.SKIP_TO_NEXT);
		// ModelEnemyEnum.NULL shows the screen with no new enemy, just the chat.
		screen = SK_ScreenManager.ShowNewEnemyScreen(skip, ModelEnemyEnum.NULL);
		// No button is pressed: the skip mood alone must bring the chat to its end within 60
		// frames.
		Assert.True(Frames(() => screen.playBtn.visible, 60) >= 0);
	}

	// ---- C9: bosses ----

	static SK_Game BossWave(int wave)
	{
		SK_Game game = Play(wave - 1);
		// The wave's enemies are dropped, so the boss comes at once.
		game.levelEvent1.waveManager.Stop(false);
		// One frame after the stop lets the wave manager react. Callers then expect the boss or
		// the huge-wave box within a few frames.
		Host.Frame();
		return game;
	}

	[Fact]
	public void WaveTenBringsTheShieldBossWithItsDialogThenItsNameBoxMusicAndBarAndItsDeathEndsTheWave()
	{
		Host.Reset();
		SK_Game game = BossWave(10);
		WaveManager waves = game.levelEvent1.waveManager;
		BossShield boss = Assert.IsType<BossShield>(waves.boss);
		Assert.True(boss.isBoss);
		// A boss has twice the hp of the shield boss formula for its wave.
		Assert.Equal(2 * Enemies(game).ShieldBossHp(10), boss.hp);
		// A negative scaleX mirrors the boss, and its size is 1.5 times normal.
		Assert.Equal(-1.5f, boss.animationContainer.scaleX);
		Assert.True(game.isPaused);
		NewEnemyScreen dialog = WaitFor<NewEnemyScreen>(5);
		Assert.NotNull(dialog);
		Assert.Null(GameStart.Find<QuestionBoxScreen>());
		// onSkip and onYes are called directly instead of clicking, so that only the order of the
		// screens is tested: dialog first, then name box.
		dialog.onSkip(null);
		QuestionBoxScreen box = WaitFor<QuestionBoxScreen>(60);
		Assert.Equal(TextFactory.getinstance().GetMsg(SK_TextFactory.ID_BOSS_NAME_1), box.descTxt2.text);
		// Twenty frames give the boss music time to start before the jukebox's clip is read.
		Host.Frames(20);
		Assert.Equal("MUSIC_BOSS", GameObject.Find("Jukebox").GetComponent<AudioSource>().clip.name);
		box.onYes(null);
		Assert.False(game.isPaused);
		Assert.True(waves.bossDieAnimFinished == false && GameStart.Find<VictoryScreen>() == null);
		// Die is called directly. The wave must then end by itself: the boss's cash drop, its kill
		// in the result, and the victory screen once its death animation is done.
		boss.Die(null);
		Assert.Equal(1f, game.battleResult.shieldBossKilled.value);
		Assert.Single(Live<CashBonus2>(game.itemManager));
		Assert.NotNull(WaitFor<VictoryScreen>(200));
		Assert.True(waves.bossDieAnimFinished);
	}

	[Fact]
	public void AFifthWaveWithNoBossBringsAHugeWaveBoxAndAWallOfEnemies()
	{
		Host.Reset();
		SK_Game game = BossWave(15);
		QuestionBoxScreen box = WaitFor<QuestionBoxScreen>(5);
		Assert.Equal(TextFactory.getinstance().GetMsg(SK_TextFactory.ID_HUGE_WAVE), box.descTxt2.text);
		Assert.Null(game.levelEvent1.waveManager.boss);
		box.onYes(null);
		Host.Frames(2);
		// The huge wave puts five enemies on the field within two frames of yes.
		Assert.Equal(5, game.enemyManager.numActive);
	}

	[Fact]
	public void WaveThirtysHammerBossDeathBringsTheThreeBossesOnTheThreeLanesWithTheBigBossDialog()
	{
		Host.Reset();
		SK_Game game = BossWave(30);
		WaveManager waves = game.levelEvent1.waveManager;
		Enemy hammer = Assert.IsType<BossHammer>(waves.boss);
		WaitFor<NewEnemyScreen>(5).onSkip(null);
		WaitFor<QuestionBoxScreen>(60).onYes(null);
		hammer.Die(null);
		// After the hammer dies, a second new-enemy screen opens for the three-boss wave, so the
		// wave must not be over yet.
		NewEnemyScreen bigBoss = WaitFor<NewEnemyScreen>(200);
		Assert.NotNull(bigBoss);
		Assert.True(waves.massiveBossWave30);
		Enemy[] bosses = Live<Enemy>(game.enemyManager).Where(e => e.isBoss).ToArray();
		// The three bosses are checked in the manager's order, one boss per lane from top to
		// bottom.
		Assert.Equal(new[] { typeof(BossHammer), typeof(BossShield), typeof(BossShooter) }, bosses.Select(b => b.GetType()).ToArray());
		Assert.Equal(new[] { 220f, 300f, 380f }, bosses.Select(b => b.destination.y).ToArray());
		Assert.False(waves.bossDieAnimFinished);
	}

	// ---- C11: crates ----

	[Fact]
	public void WaveTwosScheduleSpawnsACrateAndBreakingItShowsTheCrateScreenWithTheBigCash()
	{
		Host.Reset();
		// One wave completed, so wave 2 is played, and its schedule includes a crate.
		SK_Game game = Play(1);
		Crate crate = null;
		for (int i = 0; i < 3000 && crate == null; i++)
		{
			NewEnemyScreen intro = GameStart.Find<NewEnemyScreen>();
			// An intro screen would pause the game and hold back the schedule, so it is skipped as
			// soon as it appears.
			if (intro != null) intro.onSkip(null);
			Host.Frame();
			crate = Live<Crate>(game.enemyManager).FirstOrDefault();
			foreach (Enemy e in Live<Enemy>(game.enemyManager))
				if (!(e is Crate)) e.Die(null);
		}
		Assert.NotNull(crate);
		Assert.Equal(40, crate.hp);
		Assert.InRange(crate.px, 300, 650);
		Assert.InRange(crate.py, 200, 350);
		// The bullet's 40 damage equals the crate's 40 hp, so a single hit breaks it.
		HeroShot(game, crate.px - 10, crate.py, 40);
		GotCrateScreen screen = WaitFor<GotCrateScreen>(10);
		Assert.True(game.isPaused);
		Assert.Single(Live<CashBonus2>(game.itemManager));
		Press(screen.visual.getChildByName("continueBtn"));
		Assert.True(Frames(() => GameStart.Find<GotCrateScreen>() == null, 60) >= 0);
		Assert.False(game.isPaused);
	}

	// ---- C10: cash items ----

	/// <summary>Updates the ammo (the game being paused) while it lives, at most n times.</summary>
	static void Fly(SK_Game game, Ammo a, int n)
	{
		// While the game is paused, frames move nothing, so the bullet is updated by hand. The
		// loop stops as soon as the bullet leaves the ammo manager, which is when it hits
		// something.
		for (int i = 0; i < n && IsLive(game.ammoManager, a); i++)
			a.Update(game);
	}

	[Fact]
	public void CashDriftsFadesAwayAndOnlyAHeroBulletThatHitNothingYetCollectsIt()
	{
		Host.Reset();
		SK_Game game = Quiet(3);
		MetaHeroProgress progress = SK_GameProgress.getGameProgess().metaHeroProgress;
		SK_ItemManager items = (SK_ItemManager)game.itemManager;
		items.SpawnCashBonus1(300, 300);
		CashBonus1 cash = Live<CashBonus1>(items).Single();
		// Five frames with the game running are enough for the new cash to leave its spawn point.
		Host.Frames(5);
		Assert.True(cash.px != 300 || cash.py != 300);
		// The game held, only the shots the test flies move.
		game.Pause(true);
		int gold = progress.gold;
		// This soldier is created only to own the ally-team shot. It is placed at x = 700, away
		// from the cash.
		Enemy soldier = EnemyCreator.CreateEnemyFromModel(ModelEnemyEnum.SOLDIER, 700, 300);
		// A bullet owned by an enemy flies through the cash and must leave it in place.
		Fly(game, Shot(game, soldier, game.teamFactory.ALLY1_TEAM, cash.px - 10, cash.py, 1), 2);
		Assert.True(IsLive(items, cash));
		// A hero bullet that hits an enemy on its way collects nothing.
		soldier.px = cash.px;
		soldier.py = cash.py;
		// The soldier is moved onto the cash and updated once by hand, because paused frames would
		// not update it.
		soldier.Update(game);
		double hp = soldier.hp;
		Fly(game, HeroShot(game, cash.px - 10, cash.py, 1), 2);
		Assert.Equal(hp - 1, soldier.hp);
		Assert.True(IsLive(items, cash));
		Assert.Equal(gold, progress.gold);
		// The soldier is removed so that the next bullet's path holds only the cash.
		game.enemyManager.DestroyActor(soldier);
		// A fresh hero bullet takes it for its gold.
		Fly(game, HeroShot(game, cash.px - 10, cash.py, 1), 2);
		Assert.False(IsLive(items, cash));
		Assert.Equal(gold + MiscConstants.CASH1_BONUS, progress.gold);

		game.Pause(false);
		items.SpawnCashBonus1(300, 300);
		cash = Live<CashBonus1>(items).Single();
		// After 180 frames the cash must still be live but fading. It must then vanish within 25
		// more frames, and not on the first of them.
		Host.Frames(180);
		Assert.True(IsLive(items, cash) && cash.animationContainer.alpha < 1);
		Assert.True(Frames(() => !IsLive(items, cash), 25) > 0);
	}

	// ---- The rules these rest on ----

	[Fact]
	public void EveryKindOfItsWaveIsMadeAsItsClassAndAttacksWithItsBehaviourAndWeapon()
	{
		Host.Reset();
		SK_Game game = Quiet(26);
		// The hero gets a large hp pool so he survives up to 900 frames of attacks from eight
		// enemies.
		game.hero.hp = 100000;
		ModelEnemy[] models = ModelEnemyEnum.GetRandomFromLvl(26).Cast<ModelEnemy>().ToArray();
		// Each kind starts at x = 770 on the lane the enemy manager gives its model.
		Enemy[] enemies = models.Select(m => EnemyCreator.CreateEnemyFromModel(m, 770, Enemies(game).GetSpotYForEnemy(m))).ToArray();
		Assert.Equal(new[] { "Soldier", "Blade", "Runner", "Soldier2", "Kamikaze", "Flamer", "Rocket", "Shield" }, enemies.Select(e => e.GetType().Name).ToArray());
		bool[] attacked = new bool[enemies.Length];
		bool runnerShotRunning = false;
		for (int f = 0; f < 900 && attacked.Contains(false); f++)
		{
			Host.Frame();
			foreach (Ammo a in Live<Ammo>(game.ammoManager))
				for (int i = 0; i < enemies.Length; i++)
					attacked[i] |= a.owner == enemies[i];
			// The runner fires on its way.
			runnerShotRunning |= enemies[2].mode == Enemy.ENEMY_RUNNING_MODE && Live<Ammo>(game.ammoManager).Any(a => a.owner == enemies[2]);
			// The kamikaze's attack is its blast, which ends it; the flame thrower's, its flames.
			attacked[4] |= !IsLive(game.enemyManager, enemies[4]) && CountFx(game, SK_AnimationFactory.ID_FX_EXPLOSION_KAMIKAZE) > 0;
			attacked[5] |= CountFx(game, SK_AnimationFactory.ID_FX_WEAPON_AMMO_FLAME) > 0;
		}
		// The kinds are compared as "Name True" strings, so a failure names the kinds that never
		// attacked.
		Assert.Equal(enemies.Select(e => e.GetType().Name + " True"), enemies.Select((e, i) => e.GetType().Name + " " + attacked[i]));
		Assert.True(runnerShotRunning);
	}

	[Fact]
	public void HpGrowsWithTheWavesTriangleAndTheWaveSizeWithTheWave()
	{
		Host.Reset();
		SK_Game game = Quiet(3);
		// The two expected values fit 10 plus 2 times the triangular number of the last argument:
		// 3 gives 6, and 10 + 2 × 6 = 22, while 0 gives 10.
		Assert.Equal(22, Enemies(game).EnemyHp(2, 10, 3));
		Assert.Equal(10, Enemies(game).EnemyHp(2, 10, 0));
		Assert.Equal(100, Enemies(game).ShieldBossHp(5));
		// Past the last threshold the hammer boss takes the last exponent.
		double exponent = System.Convert.ToDouble(MiscConstants.WAVE_HAMMER_BOSS_HP_CONST_ARRAY[1]);
		Assert.Equal((int)System.Math.Round((MiscConstants.HP_BASE_HAMMER_BOSS + System.Math.Pow(60, exponent)) / 2), Enemies(game).HammerBossHp(60));
		Assert.Equal(9, WaveManager.GetNbEnemy(3));
		Assert.Equal(13, WaveManager.GetNbEnemy(4));
		Assert.Equal(14, WaveManager.GetNbEnemy(10));
	}

	[Fact]
	public void CratesComeOnTheListedWavesAndPastThirtyOnThirdsThatAreNotFifths()
	{
		Host.Reset();
		WaveManager waves = Quiet(3).levelEvent1.waveManager;
		MethodInfo crate = typeof(WaveManager).GetMethod("IsNeedToCreateCrateThisWave", BindingFlags.NonPublic | BindingFlags.Instance);
		FieldInfo wave = typeof(WaveManager).GetField("_wave", BindingFlags.NonPublic | BindingFlags.Instance);
		// The private wave field is set to each wave from 1 to 60, and the private check is asked
		// about it. This leaves the field at 60 in this throwaway game.
		int[] crateWaves = Enumerable.Range(1, 60).Where(w => { wave.SetValue(waves, w); return (bool)crate.Invoke(waves, null); }).ToArray();
		// Past 30 the crates fall on multiples of 3 that are not multiples of 5, so 45 and 60 are
		// missing. Up to 30 the waves are listed one by one.
		Assert.Equal(new[] { 2, 4, 7, 9, 12, 14, 17, 21, 24, 27, 33, 36, 39, 42, 48, 51, 54, 57 }, crateWaves);
	}

	[Fact]
	public void EachTenthWaveHasItsBossPastThirtyTooAndTheBossIsTwiceAsToughAndBig()
	{
		Host.Reset();
		SK_Game game = Quiet(3);
		WaveManager waves = game.levelEvent1.waveManager;
		foreach (var c in new[] { (20, typeof(BossShooter)), (40, typeof(BossShooter)), (50, typeof(BossShield)), (60, typeof(BossHammer)) })
		{
			waves.ResetEnemyWave(c.Item1);
			waves.Stop(false);
			waves.CreateBoss();
			Assert.IsType(c.Item2, waves.boss);
			Assert.True(((Enemy)waves.boss).isBoss);
			Assert.Equal(1.5f, waves.boss.animationContainer.scaleY);
			// Each boss is destroyed before the next is made, so waves.boss always refers to the
			// one just created.
			game.enemyManager.DestroyActor(waves.boss);
		}
		waves.ResetEnemyWave(20);
		waves.CreateBoss();
		Assert.Equal(2 * Enemies(game).ShootingBossHp(20), waves.boss.hp);
	}

	[Fact]
	public void EnemiesOfAKindTakeTheLanesTheirKindDoesNotHoldYet()
	{
		Host.Reset();
		SK_Game game = Quiet(3);
		// The three soldiers are sorted by lane, so the check does not depend on which soldier
		// took which lane.
		float[] lanes = Enumerable.Range(0, 3).Select(i => EnemyCreator.CreateEnemyFromModel(ModelEnemyEnum.SOLDIER, 770, 300).destination.y).OrderBy(y => y).ToArray();
		Assert.Equal(new[] { 220f, 300f, 380f }, lanes);
		// Another kind still has every lane.
		Enemy blade = EnemyCreator.CreateEnemyFromModel(ModelEnemyEnum.BLADE, 770, 300);
		Assert.Contains(blade.destination.y, lanes);
	}

	static void Attack(Enemy e)
	{
		// Waits up to 600 frames for the enemy to reach its lane and start attacking.
		Assert.True(Frames(() => e.mode == Enemy.ENEMY_ATTACKING_MODE, 600) >= 0);
	}

	[Fact]
	public void AShieldAttackingTakesNoDamageWhileItsArmIsInItsProtectFramesOnlyAPush()
	{
		Host.Reset();
		SK_Game game = Quiet(26);
		Shield shield = (Shield)EnemyCreator.CreateEnemyFromModel(ModelEnemyEnum.SHIELD, 770, 300);
		Assert.IsType<ShieldRenderer>(shield.enemyRenderer);
		Attack(shield);
		// At the start of an attack the arm is inside the protect range, so the first hit comes
		// while the shield protects.
		Assert.InRange(shield.armFrame, shield.startShieldProtectFrame, shield.endShieldProtectFrame);
		double hp = shield.hp;
		HeroShot(game, shield.px - 10, shield.py, 1);
		Assert.True(Frames(() => shield.mode == EnemyShieldGunner.ENEMY_PUSHED_MODE, 10) >= 0);
		Host.Frame();
		Assert.Equal(hp, shield.hp);
		Assert.Equal(SK_AnimationFactory.ID_FX_SHIELD_PUSHED, shield.enemyRenderer.enemyView.animId);
		// Its arm up past the protect frames, a hit hurts.
		Attack(shield);
		// After the next attack begins, the test waits until the arm passes the protect range
		// before firing again.
		Assert.True(Frames(() => shield.armFrame > shield.endShieldProtectFrame, 200) >= 0);
		HeroShot(game, shield.px - 10, shield.py, 1);
		Assert.True(Frames(() => shield.mode == Enemy.ENEMY_HIT_MODE, 10) >= 0);
		Assert.Equal(hp - 1, shield.hp);
	}

	[Fact]
	public void ABladeThrowsOneKnifePerAttackAndTheHammerBossSeven()
	{
		Host.Reset();
		SK_Game game = Quiet(30);
		game.hero.hp = 100000;
		// One attack animation each (10 frames, 7 rewinds for the hammer), then they stand.
		Enemy blade = EnemyCreator.CreateEnemyFromModel(ModelEnemyEnum.BLADE, 770, 300);
		Attack(blade);
		// The test waits for the attack to end, then counts the bullets that attack produced. The
		// frame count returned is not needed.
		Frames(() => blade.mode != Enemy.ENEMY_ATTACKING_MODE, 100);
		Assert.Equal(1, Live<Knife1Ammo>(game.ammoManager).Count(a => a.owner == blade));
		// The hammer boss starts on the top lane, y = 220.
		Enemy hammer = EnemyCreator.CreateEnemyFromModel(ModelEnemyEnum.BOSS_HAMMER, 770, 220);
		Attack(hammer);
		Frames(() => hammer.mode != Enemy.ENEMY_ATTACKING_MODE, 100);
		Assert.Equal(7, Live<HammerAmmo>(game.ammoManager).Count(a => a.owner == hammer));
	}
}
