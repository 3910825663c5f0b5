/*
 * Drives the game's weapons, ammo and powers inside a real battle. Battle boots the game, takes
 * save slot 0 with two completed waves and the chosen canon level, starts the level and runs one
 * frame; StillBattle also pauses it, so only the test's own Shoot and Update calls move anything.
 * Helpers spawn enemies through the enemy manager, fire ammo from a MetaAmmo made by MetaManager,
 * and read live objects from each manager's activeFactoryObjects. Checks compare hp, positions,
 * angles, gold and counts of effect clips in the action layer's fx containers. Each test calls
 * Host.Reset first, and the "Unity" collection keeps the tests from running in parallel over the
 * shared game instances.
 */
using static GameStart;
using System.Linq;
using UnityEngine;
using Dalmeno;

[Collection("Unity")]
public class WeaponTests
{
	/// <summary>Starts the game, takes slot 0 after two waves with the canon at that level, and starts the battle of wave 3.</summary>
	static SK_Game Battle(int canon = 1)
	{
		GameStart.Boot();
		// The slot is selected before getGameProgess is read, so the edits below apply to slot 0's
		// progress.
		FileManager.getinstance().SelectGameProgress(0);
		MetaHeroProgress progress = SK_GameProgress.getGameProgess().metaHeroProgress;
		progress.waveCompleted = 2;
		progress.metaGunCanon.value = canon;
		// The progress is edited before StartLevel, so the level and the hero's gun are built from
		// the edited values.
		SK_Game.getinstance().StartLevel();
		Host.Frame();
		return SK_Game.getinstance();
	}

	/// <summary>The battle held still (paused): only what the test drives moves.</summary>
	static SK_Game StillBattle(int canon = 1)
	{
		SK_Game game = Battle(canon);
		game.Pause(true);
		return game;
	}

	static T[] Live<T>(FactoryObjectManager manager)
	{
		// ToArray copies the matches, so a test can hold an earlier snapshot and compare it after
		// ammo or items are destroyed.
		return manager.activeFactoryObjects.OfType<T>().ToArray();
	}

	static SK_EnemyManager Enemies(SK_Game game)
	{
		return (SK_EnemyManager)game.enemyManager;
	}

	static Enemy Spawn(SK_Game game, MetaMKActor meta)
	{
		return (Enemy)game.enemyManager.CreateActor(meta);
	}

	/// <summary>An ammo of that class fired by owner at the team from (x, y) with that speed and damage.</summary>
	static Ammo Fire(SK_Game game, int ammoId, SK_Actor owner, int targetTeam, float x, float y, float vx, float dmg)
	{
		// The meta is created with ammo class, layer, target team and owner. Position, x speed and
		// damage are then overwritten, and vy is left as created.
		MetaAmmo meta = MetaManager.getinstance().CreateMetaAmmo(ammoId, game.actionLayer.metaLayer, targetTeam, owner);
		meta.x = x;
		meta.y = y;
		meta.vx = vx;
		meta.dmg = dmg;
		return game.ammoManager.CreateAmmo(meta);
	}

	/// <summary>
	/// Treats floats within 0.01 as equal. GetHashCode returns 0 for every value, so every pair of
	/// values is compared through Equals.
	/// </summary>
	class FloatNear : System.Collections.Generic.IEqualityComparer<float>
	{
		public bool Equals(float a, float b) { return System.Math.Abs(a - b) < 0.01f; }
		public int GetHashCode(float a) { return 0; }
	}

	static void StandUp(Hero hero)
	{
		// Switching the avatar to the shooting animation makes the hero stand. He starts crouched,
		// which lets enemy bullets pass over him.
		hero.heroRenderer.heroAvatar.SetAnim(SK_AnimationFactory.ID_HERO_SHOOTING);
	}

	/// <summary>Frames until the gun fires (its wait starts again).</summary>
	static int FramesToShot(SK_Weapon gun)
	{
		// waitTime falls between shots, so a rise means a shot reset it; n is the number of frames
		// since the previous call. The method returns -1 if no shot comes within 29 frames.
		double wait = gun.waitTime;
		for (int n = 1; n < 30; n++)
		{
			Host.Frame();
			if (gun.waitTime > wait) return n;
			wait = gun.waitTime;
		}
		return -1;
	}

	// ---- C3: the hero's gun ----

	[Fact]
	public void TheHerosGunFiresItsCanonsFanHeatsPerShotCoolsPerFrameAndPastItsHeatWaitsThreeTimesLonger()
	{
		Host.Reset();
		SK_Game game = Battle(3);
		SK_Weapon gun = game.hero.weapon;
		// At canon level 3 each shot costs 0.045 − 3 × 0.003 = 0.036 heat, and each frame regains
		// 0.008 + 3 × 0.001 = 0.011.
		float cost = 0.045f - 3 * 0.003f, regen = 0.008f + 3 * 0.001f;
		Assert.Equal(cost, gun.metaWeapon.coolDownCost, 5);
		Assert.Equal(regen, gun.metaWeapon.coolDownRegen, 5);
		Hold(600, 200, true);
		NormalAmmo[] shot = new NormalAmmo[0];
		for (int i = 0; i < 60 && shot.Length == 0; i++)
		{
			Host.Frame();
			// Only bullets owned by the hero count, so other ammo in the battle cannot end the
			// loop early.
			shot = Live<NormalAmmo>(game.ammoManager).Where(a => a.owner == game.hero).ToArray();
		}
		// Canon level 3: three bullets over 20 degrees, from the gun toward the pointer.
		Assert.Equal(3, shot.Length);
		float[] angles = shot.Select(a => EquationVecto.GetRotation(a.vx, 0, a.vy, 0)).OrderBy(a => a).ToArray();
		Assert.Equal(20, angles[2] - angles[0], 1);
		// One shot and one frame of cooling leave 1 − 0.036 + 0.011 = 0.975.
		Assert.Equal(1 - cost + regen, gun.coolDown, 4);
		// Past its heat, the shot empties it and the next one comes 3 x 3 frames later instead of 3.
		gun.coolDown = 0;
		FramesToShot(gun);
		Assert.Equal(regen, gun.coolDown, 4);
		// The overheated wait is three times the normal 3 frames, so 9; the shot after it comes at
		// the normal 3 again.
		Assert.Equal(9, FramesToShot(gun));
		Assert.Equal(3, FramesToShot(gun));
		Hold(600, 200, false);
		// A magazine level up fires faster: 30 / 11 frames a shot.
		SK_GameProgress.getGameProgess().metaHeroProgress.metaGunMags.value = 2;
		// Only a freshly built meta is checked: magazine level 2 gives 30 / 11 ≈ 2.727 frames
		// between shots.
		Assert.Equal(30 / 11f, ((SK_WeaponManager)game.weaponManager).CreateMetaWeapon1().waitBetweenShot, 4);
	}

	// ---- C4: each weapon kind fires its own ammo ----

	[Fact]
	public void ASoldiersRifleThrowsOneBulletOfItsDamageAlongItsAimThenWaitsItsCooldown()
	{
		Host.Reset();
		SK_Game game = StillBattle();
		Enemy soldier = Spawn(game, Enemies(game).CreateMetaSoldier(600, 300, 3));
		SK_Weapon rifle = Assert.IsType<WeaponThrowAmmo>(soldier.weapon);
		// A new weapon cannot shoot until it is loaded. The second Shoot call falls inside the
		// cooldown and adds no bullet, hence the single bullet.
		Load(rifle);
		rifle.Shoot(soldier, 600, 270, -1, 0);
		rifle.Shoot(soldier, 600, 270, -1, 0);
		RifleAmmo bullet = Assert.Single(Live<RifleAmmo>(game.ammoManager));
		// With aim x at −1, the bullet starts at the shot point and travels left at rifle speed.
		Assert.Equal(new[] { 600f, 270f, -MiscConstants.AMMO_SPEED_RIFLE }, new[] { bullet.px, bullet.py, bullet.vx });
		Assert.Equal(MiscConstants.DMG_SOLDIER, bullet.dmg);
		Assert.Equal(game.teamFactory.ALLY1_TEAM, bullet.nTeam);
		Assert.Equal(MiscConstants.SOLDIER_RIFLE_COOLDOWN, rifle.waitTime, 4);
	}

	/// <summary>A new weapon first waits its time between shots: its owner's updates count it down.</summary>
	static SK_Weapon Load(SK_Weapon weapon)
	{
		// Fails if the weapon starts ready. Otherwise it calls Update until canShoot turns true,
		// with no limit on the number of calls.
		Assert.False(weapon.canShoot);
		while (!weapon.canShoot) weapon.Update();
		return weapon;
	}

	static float[] Angles(Ammo[] ammo)
	{
		// Angles are brought into 0–360, rounded to 2 decimals and sorted, so a fan aimed left
		// reads 165, 180, 195 rather than a mix of signs.
		return ammo.Select(a => (float)System.Math.Round((EquationVecto.GetRotation(a.vx, 0, a.vy, 0) + 360) % 360, 2)).OrderBy(a => a).ToArray();
	}

	[Fact]
	public void ShotgunAndShieldBossFanTheirBulletsEvenlyAcrossTheirAngleAtOneSpeed()
	{
		Host.Reset();
		SK_Game game = StillBattle();
		Enemy runner = Spawn(game, Enemies(game).CreateMetaRunner(600, 300, 3));
		Load(Assert.IsType<WeaponSpreadAmmo>(runner.weapon)).Shoot(runner, 600, 270, -1, 0);
		RifleAmmo[] fan = Live<RifleAmmo>(game.ammoManager);
		// The runner's shotgun spreads 3 bullets 15° apart around 180°. The shield boss below
		// spreads 5 bullets 11.25° apart over 45°.
		Assert.Equal(new[] { 165f, 180f, 195f }, Angles(fan));
		Assert.All(fan, a => Assert.Equal(MiscConstants.AMMO_SPEED_SHOTGUN, new Point(a.vx, a.vy).length, 3));
		Enemy boss = Spawn(game, Enemies(game).CreateMetaBossShield(600, 300, 10));
		Load((SK_Weapon)boss.weapon).Shoot(boss, 600, 270, -1, 0);
		Assert.Equal(new[] { 157.5f, 168.75f, 180f, 191.25f, 202.5f }, Angles(Live<Rifle2Ammo>(game.ammoManager)));
	}

	[Fact]
	public void TheBackpackWeaponsSplashHitsAtOnceAndIsGoneAtItsFirstUpdate()
	{
		Host.Reset();
		SK_Game game = StillBattle();
		MetaMKWeapon meta = SK_MetaManager.getTypedInstance().CreateMetaMKWeapon();
		// instanceType selects WeaponBackPackAmmo from the weapon factory, and its ammo carries 12
		// damage.
		meta.instanceType = SK_WeaponFactory.ID_META_MK_BACKPACK;
		meta.metaAmmo = MetaManager.getinstance().CreateMetaAmmo(MK_AmmoFactory.ID_BACKPACK_AMMO, null, -1, null);
		meta.metaAmmo.dmg = 12;
		SK_Weapon pack = Assert.IsType<WeaponBackPackAmmo>(game.weaponManager.CreateFactoryObject(meta));
		Crate crate = Enemies(game).CreateCrate(500, 300);
		pack.Shoot(game.hero, 500, 300, 0, 0);
		// A crate starts at 40 hp. The splash hits it during Shoot itself, before any ammo update.
		Assert.Equal(40 - 12, crate.hp);
		BackPackAmmo splash = Assert.Single(Live<BackPackAmmo>(game.ammoManager));
		// The first update removes the splash without a second hit, so the crate stays at 28.
		splash.Update(game);
		Assert.Empty(Live<BackPackAmmo>(game.ammoManager));
		Assert.Equal(40 - 12, crate.hp);
	}

	static int CountFx<T>(SK_Game game)
	{
		// Counts effects in both fx containers, above and below. Each child container counts once
		// when its first child is of the given type; empty children and non-containers are
		// skipped.
		int n = 0;
		foreach (bool above in new[] { true, false })
		{
			DisplayObjectContainer fx = game.actionLayer.GetFxContainer(above);
			for (int i = 0; i < fx.numChildren; i++)
			{
				DisplayObjectContainer c = fx.getChildAt(i) as DisplayObjectContainer;
				if (c != null && c.numChildren > 0 && c.getChildAt(0) is T) n++;
			}
		}
		return n;
	}

	[Fact]
	public void TheRocketLauncherWarnsOnALaneThenFiresThereFortyFiveShotsLater()
	{
		Host.Reset();
		SK_Game game = StillBattle();
		Enemy rocket = Spawn(game, Enemies(game).CreateMetaRocket(600, 300, 3));
		WeaponRocketWithNotice launcher = Assert.IsType<WeaponRocketWithNotice>(rocket.weapon);
		launcher.Shoot(rocket, 600, 270, -1, 0);
		// The first Shoot only places the warning and picks a lane among the hero's three spots.
		Assert.Equal(1, CountFx<FX_ROCKET_WARNING>(game));
		int lane = launcher.spotAimedY;
		Assert.Contains(lane, new[] { Hero.GetSpotY(0), Hero.GetSpotY(1), Hero.GetSpotY(2) });
		// Each Shoot call is one tick: 44 more ticks fire nothing, and the 45th fires the rocket.
		// hasShot stays set until the weapon's next Update clears it.
		for (int i = 0; i < 44; i++) launcher.Shoot(rocket, 600, 270, -1, 0);
		Assert.Empty(Live<RocketAmmo>(game.ammoManager));
		launcher.Shoot(rocket, 600, 270, -1, 0);
		Assert.True(launcher.hasShot);
		Assert.Equal(0, CountFx<FX_ROCKET_WARNING>(game));
		RocketAmmo shell = Assert.Single(Live<RocketAmmo>(game.ammoManager));
		launcher.Update();
		Assert.False(launcher.hasShot);
		// The shell gets at most 20 updates. It lands on the hero's x on the warned lane, within
		// 0.01.
		for (int i = 0; i < 20 && Live<RocketAmmo>(game.ammoManager).Length > 0; i++) shell.Update(game);
		Assert.Equal(new[] { game.hero.px, lane }, new[] { shell.px, shell.py }, new FloatNear());
		// The next warning comes 60 shots after the volley.
		for (int i = 0; i < 59; i++) launcher.Shoot(rocket, 600, 270, -1, 0);
		Assert.Equal(0, CountFx<FX_ROCKET_WARNING>(game));
		launcher.Shoot(rocket, 600, 270, -1, 0);
		Assert.Equal(1, CountFx<FX_ROCKET_WARNING>(game));
	}

	[Fact]
	public void TheFlameThrowerTrailsTenFlamesBurnsAlongItsLaneAndPutsThemOutWhenItStops()
	{
		Host.Reset();
		SK_Game game = StillBattle();
		Hero hero = game.hero;
		// The flamer stands on the hero's row and the hero is stood up. One Shoot lays 10 flame
		// clips and deals DMG_FLAMER once, and Unshoot(true) removes every flame.
		Enemy flamer = Spawn(game, Enemies(game).CreateMetaFlamer(400, (int)hero.py, 3));
		WeaponFlameThrower thrower = Assert.IsType<WeaponFlameThrower>(flamer.weapon);
		StandUp(hero);
		double hp = hero.hp;
		thrower.Shoot(flamer, 360, (int)hero.py - 30, -1, 0);
		Assert.Equal(10, CountFx<FX_WEAPON_AMMO_FLAME>(game));
		Assert.Equal(hp - MiscConstants.DMG_FLAMER, hero.hp);
		thrower.Unshoot(true);
		Assert.Equal(0, CountFx<FX_WEAPON_AMMO_FLAME>(game));
	}

	// ---- C5: each ammo kind's hit rule ----

	[Fact]
	public void AnEnemyBulletPassesOverACrouchedHeroAndHitsAStandingOneForItsDamage()
	{
		Host.Reset();
		SK_Game game = StillBattle();
		Hero hero = game.hero;
		Enemy soldier = Spawn(game, Enemies(game).CreateMetaSoldier(600, 300, 3));
		// The bullet sits on the hero with no speed. Because a bullet tests its position every 2
		// updates, two updates are used: crouched, the hero takes nothing and the bullet stays
		// live; standing, he takes 7 and the bullet is removed.
		Ammo bullet = Fire(game, MK_AmmoFactory.ID_ENEMY_RIFLE_AMMO, soldier, game.teamFactory.ALLY1_TEAM, hero.px, hero.py, 0, 7);
		double hp = hero.hp;
		Assert.True(hero.isCrouched);
		bullet.Update(game);
		bullet.Update(game);
		Assert.Equal(hp, hero.hp);
		Assert.Contains(bullet, Live<Ammo>(game.ammoManager));
		StandUp(hero);
		bullet.Update(game);
		bullet.Update(game);
		Assert.Equal(hp - 7, hero.hp);
		Assert.DoesNotContain(bullet, Live<Ammo>(game.ammoManager));
	}

	[Fact]
	public void AHeroBulletHitsOnceAndOneThatHitCollectsNoCashWhileAFreshOneDoes()
	{
		Host.Reset();
		SK_Game game = StillBattle();
		Hero hero = game.hero;
		Crate first = Enemies(game).CreateCrate(300, 300);
		Crate second = Enemies(game).CreateCrate(340, 300);
		// The bullet tests where it is every 2 updates: at x 310 it touches the first crate and a cash.
		((SK_ItemManager)game.itemManager).SpawnCashBonus1(310, 300);
		((SK_ItemManager)game.itemManager).SpawnCashBonus1(500, 400);
		SK_Item[] cash = Live<SK_Item>(game.itemManager);
		int gold = SK_GameProgress.getGameProgess().metaHeroProgress.gold;
		// The bullet starts at x 290 and moves 10 per update. At its check at x 310 it meets both
		// the first crate and a cash item: the crate loses 5, the bullet is gone, and the cash and
		// gold are untouched.
		Ammo bullet = Fire(game, MK_AmmoFactory.ID_NORMAL_AMMO, hero, game.teamFactory.ENEMY1_TEAM, 290, 300, 10, 5);
		for (int i = 0; i < 6; i++)
			if (Live<Ammo>(game.ammoManager).Contains(bullet)) bullet.Update(game);
		Assert.Equal(new[] { 35.0, 40.0 }, new[] { first.hp, second.hp });
		Assert.Equal(cash, Live<SK_Item>(game.itemManager));
		Assert.Equal(gold, SK_GameProgress.getGameProgess().metaHeroProgress.gold);
		// A fresh bullet placed on the second cash collects it at its second update, adding
		// CASH1_BONUS and leaving only the first cash.
		Ammo fresh = Fire(game, MK_AmmoFactory.ID_NORMAL_AMMO, hero, game.teamFactory.ENEMY1_TEAM, 500, 400, 0, 5);
		fresh.Update(game);
		fresh.Update(game);
		Assert.Equal(new[] { cash[0] }, Live<SK_Item>(game.itemManager));
		Assert.Equal(gold + MiscConstants.CASH1_BONUS, SK_GameProgress.getGameProgess().metaHeroProgress.gold);
	}

	[Fact]
	public void KnifeAndHammerLandWhereAimedAfterFiftyUpdatesAndHitTheHeroOnlyThere()
	{
		Host.Reset();
		SK_Game game = StillBattle();
		Hero hero = game.hero;
		StandUp(hero);
		Enemy blade = Spawn(game, Enemies(game).CreateMetaBlade(400, (int)hero.py, 3));
		Knife1Ammo knife = ((SK_AmmoManager)game.ammoManager).CreateKnife(blade);
		// The knife starts 32 px in front of the blade on the hero's row.
		Assert.Equal(new[] { 400f - 32, hero.py }, new[] { knife.px, knife.py });
		double hp = hero.hp;
		// For 49 updates nothing is hit. The 50th lands the knife on the hero, deals the blade's
		// damage and removes the knife.
		for (int i = 0; i < 49; i++) knife.Update(game);
		Assert.Equal(hp, hero.hp);
		Assert.Contains(knife, Live<Knife1Ammo>(game.ammoManager));
		knife.Update(game);
		Assert.Equal(new[] { hero.px, hero.py }, new[] { knife.px, knife.py }, new FloatNear());
		Assert.Equal(hp - blade.damageData, hero.hp);
		Assert.Empty(Live<Knife1Ammo>(game.ammoManager));
		// A hammer sent 100 px above the hero lands there: no hit, its impact shows instead.
		HammerAmmo hammer = ((SK_AmmoManager)game.ammoManager).CreateHammer(blade, (int)hero.px, (int)hero.py - 100);
		for (int i = 0; i < 50; i++) hammer.Update(game);
		Assert.Equal(hp - blade.damageData, hero.hp);
		Assert.Equal(1, CountFx<FX_HAMMER_END>(game));
		Assert.Empty(Live<Knife1Ammo>(game.ammoManager));
	}

	[Fact]
	public void ALaneRocketBlowsUpWhereItLandsHittingWhatIsWithinFiftyPixels()
	{
		Host.Reset();
		SK_Game game = StillBattle();
		Hero hero = game.hero;
		StandUp(hero);
		Enemy launcher = Spawn(game, Enemies(game).CreateMetaRocket(600, 300, 3));
		double hp = hero.hp;
		RocketAmmo near = (RocketAmmo)Fire(game, MK_AmmoFactory.ID_ROCKET_AMMO, launcher, game.teamFactory.ALLY1_TEAM, 600, 270, 0, 9);
		// InitSpot sets where each rocket lands: 45 px and 60 px from the hero. Only the 45 px one
		// is within the 50 px blast, so hp falls by 9 once and the camera shakes.
		near.InitSpot((int)hero.px + 45, (int)hero.py);
		RocketAmmo far = (RocketAmmo)Fire(game, MK_AmmoFactory.ID_ROCKET_AMMO, launcher, game.teamFactory.ALLY1_TEAM, 600, 270, 0, 9);
		far.InitSpot((int)hero.px + 60, (int)hero.py);
		for (int i = 0; i < 20 && Live<RocketAmmo>(game.ammoManager).Length > 0; i++)
		{
			near.Update(game);
			far.Update(game);
		}
		Assert.Empty(Live<RocketAmmo>(game.ammoManager));
		Assert.Equal(hp - 9, hero.hp);
		Assert.True(game.camera.isShaking);
	}

	[Fact]
	public void TheHerosRocketSpeedsUpAndItsBlastKillsWhatIsWithinSeventyFivePixels()
	{
		Host.Reset();
		SK_Game game = StillBattle();
		Enemy hit = Spawn(game, Enemies(game).CreateMetaSoldier(300, 300, 3));
		Enemy near = Spawn(game, Enemies(game).CreateMetaSoldier(320, 350, 3));
		Enemy far = Spawn(game, Enemies(game).CreateMetaSoldier(360, 300, 3));
		Ammo rocket = Fire(game, MK_AmmoFactory.ID_ROCKET_HERO_AMMO, game.hero, game.teamFactory.ENEMY1_TEAM, 100, 300, 10, 9999);
		rocket.Update(game);
		// One update moved the rocket 10 px to 110 and raised vx from 10 to 12.
		Assert.Equal(new[] { 110f, 12f }, new[] { rocket.px, rocket.vx });
		// With 9999 damage anything the blast reaches dies. The soldier 50 px below the struck one
		// dies, while the one 60 px further along the row survives.
		for (int i = 0; i < 20 && Live<Ammo>(game.ammoManager).Contains(rocket); i++) rocket.Update(game);
		Enemy[] alive = Live<Enemy>(game.enemyManager);
		Assert.DoesNotContain(hit, alive);
		Assert.DoesNotContain(near, alive);
		Assert.Contains(far, alive);
		Assert.Equal(1, CountFx<FX_EXPLOSION_KAMIKAZE_BURST>(game));
	}

	// ---- B15: the powers ----

	static PowerView Power(SK_Game game, string field)
	{
		// Reads IngameScreen's private power fields by name. A wrong name makes GetField return
		// null, and this line then throws.
		return (PowerView)typeof(IngameScreen).GetField(field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(game.ingame);
	}

	static void Press(PowerView power)
	{
		// A press is simulated by dispatching MOUSE_DOWN on the power's button.
		power.btn.dispatchEvent(new MouseEvent(MouseEvent.MOUSE_DOWN));
	}

	[Fact]
	public void HealthPowerHealsWithItsEffectOnlyAtFullChargeThenRechargesAtItsUpgradesRate()
	{
		Host.Reset();
		SK_Game game = Battle();
		Hero hero = game.hero;
		PowerView health = Power(game, "_healthPower");
		// hp is lowered so the heal back to ingameMaxHp shows. The power starts fully charged.
		hero.hp = 30;
		Press(health);
		Assert.Equal(SK_GameProgress.getGameProgess().metaHeroProgress.ingameMaxHp, hero.hp);
		Assert.Equal(1, CountFx<FX_HEAL>(game));
		Assert.Equal(SK_AnimationFactory.ID_HERO_SPECIAL03, ((AnimationView)hero.heroRenderer.heroAvatar).animId);
		Assert.False(hero.canHeroShoot);
		// Charging: the button is hidden and a press does nothing.
		Host.Frame();
		Assert.False(health.btn.visible);
		hero.hp = 30;
		Press(health);
		Assert.Equal(30, hero.hp);
		// Level 1 recharges 36 / 100 / 36 = 1% a frame.
		Assert.Equal(0.01, health.prct, 4);
		Host.Frames(99);
		Assert.True(health.btn.visible);
		Assert.True(hero.canHeroShoot);
		Press(health);
		Assert.Equal(SK_GameProgress.getGameProgess().metaHeroProgress.ingameMaxHp, hero.hp);
	}

	[Fact]
	public void EmpPowerFreezesTheEnemiesUntilItsTimeIsUp()
	{
		Host.Reset();
		SK_Game game = Battle();
		Enemy soldier = Spawn(game, Enemies(game).CreateMetaSoldier(700, 300, 3));
		Press(Power(game, "_freezePower"));
		float x = soldier.px;
		// For EMP_FREEZE_TIME − 1 frames the soldier holds still. Two frames more and he has moved
		// left, and the stats record one EMP use.
		Host.Frames((int)MiscConstants.EMP_FREEZE_TIME - 1);
		Assert.Equal(x, soldier.px);
		Host.Frames(2);
		Assert.True(soldier.px < x);
		Assert.Equal(1, (int)StatsStatic.getInstance().GetValue(StatsStatic.ID_EMP_USED));
	}

	[Fact]
	public void GrenadePowerThrowsTheHerosRocketDownHisLaneWhereItBlowsUp()
	{
		Host.Reset();
		SK_Game game = StillBattle();
		Hero hero = game.hero;
		Enemy soldier = Spawn(game, Enemies(game).CreateMetaSoldier(400, (int)hero.py, 3));
		Press(Power(game, "_grenadePower"));
		RocketHeroAmmo rocket = Assert.Single(Live<RocketHeroAmmo>(game.ammoManager));
		// The thrown rocket keeps the hero's row with no vertical speed and heads right.
		Assert.Equal(new[] { hero.py, 0 }, new[] { rocket.py, rocket.vy });
		Assert.True(rocket.vx > 0);
		for (int i = 0; i < 20 && Live<Ammo>(game.ammoManager).Contains(rocket); i++) rocket.Update(game);
		Assert.DoesNotContain(soldier, Live<Enemy>(game.enemyManager));
		Assert.Equal(1, CountFx<FX_EXPLOSION_KAMIKAZE_BURST>(game));
	}

	// ---- The rules the jobs rest on ----

	static void ClearAmmo(SK_Game game)
	{
		// Destroys ammo from a copied array, so removals do not disturb the loop.
		foreach (Ammo a in Live<Ammo>(game.ammoManager)) game.ammoManager.DestroyAmmo(a);
	}

	[Fact]
	public void TheHerosFanLosesOneBulletAtATimeWithTheCanonTablesAngleAndKeepsTheLast()
	{
		Host.Reset();
		SK_Game game = StillBattle(3);
		WeaponSpreadAmmo gun = Assert.IsType<WeaponSpreadAmmo>(game.hero.weapon);
		ClearAmmo(game);
		// Canon level 3 starts with 3 bullets, and each call drops one: 2 bullets at ±5°, then
		// after two more calls a single straight bullet, so the fan stops at one. waitTime is
		// zeroed so Shoot fires at once.
		gun.DecreaseSpreadFromHero();
		gun.waitTime = 0;
		gun.Shoot(game.hero, 100, 240, 1, 0);
		Assert.Equal(new[] { 5f, 355f }, Angles(Live<NormalAmmo>(game.ammoManager)));
		ClearAmmo(game);
		gun.DecreaseSpreadFromHero();
		gun.DecreaseSpreadFromHero();
		gun.waitTime = 0;
		gun.Shoot(game.hero, 100, 240, 1, 0);
		Assert.Equal(new[] { 0f }, Angles(Live<NormalAmmo>(game.ammoManager)));
	}

	[Fact]
	public void ABlastAlongALineHitsWithinItsRadiusOfTheLineAndNoFurther()
	{
		Host.Reset();
		SK_Game game = StillBattle();
		SK_EnemyManager enemies = Enemies(game);
		Crate[] inside = { enemies.CreateCrate(450, 300), enemies.CreateCrate(450, 330), enemies.CreateCrate(530, 300) };
		Crate[] outside = { enemies.CreateCrate(450, 340), enemies.CreateCrate(540, 300), enemies.CreateCrate(200, 380) };
		// Crates up to 30 px from the line from x 0 to 500 on y 300, whether beside it or past its
		// end, take 5. Those 40 px or more away keep 40.
		game.ammoManager.DoDamageAt(game, 0, 300, 500, 0, 30, 5, game.teamFactory.ENEMY1_TEAM, game.hero, game.actionLayer.metaLayer);
		Assert.All(inside, c => Assert.Equal(35, c.hp));
		Assert.All(outside, c => Assert.Equal(40, c.hp));
	}

	[Fact]
	public void TheWaveWaitsForEnemyShotsStillFlyingButNotTheHeros()
	{
		Host.Reset();
		SK_Game game = StillBattle();
		SK_AmmoManager ammo = (SK_AmmoManager)game.ammoManager;
		Fire(game, MK_AmmoFactory.ID_NORMAL_AMMO, game.hero, game.teamFactory.ENEMY1_TEAM, 300, 100, 5, 1);
		// The hero's own bullet does not count as enemy ammo.
		Assert.True(ammo.HasNoEnemyAmmoLeft());
		Enemy soldier = Spawn(game, Enemies(game).CreateMetaSoldier(600, 300, 3));
		Ammo shot = Fire(game, MK_AmmoFactory.ID_ENEMY_RIFLE_AMMO, soldier, game.teamFactory.ALLY1_TEAM, 500, 100, -5, 1);
		Assert.False(ammo.HasNoEnemyAmmoLeft());
		ammo.DestroyAmmo(shot);
		Assert.True(ammo.HasNoEnemyAmmoLeft());
	}

	[Fact]
	public void APowersMeterFillsItsEighthsAndAPowerAtLevelZeroNeverRecharges()
	{
		Host.Reset();
		SK_Game game = StillBattle();
		PowerView grenade = Power(game, "_grenadePower");
		// Each of the 8 parts holds 0.125 of the meter. 0.3 fills two parts (frame 10) and 0.05 of
		// the third, which is 0.4 of a part, so frame 4; the rest are hidden, and the button shows
		// only when full.
		grenade.SetPrct(0.3);
		grenade.Refresh();
		MovieClip[] parts = Enumerable.Range(0, 8).Select(i => grenade.GetQuart(i)).ToArray();
		Assert.Equal(new[] { 10, 10, 4 }, parts.Take(3).Select(q => q.currentFrame));
		Assert.Equal(new[] { true, true, true, false, false, false, false, false }, parts.Select(q => q.visible));
		Assert.False(grenade.btn.visible);
		SK_GameProgress.getGameProgess().metaHeroProgress.metaConsGrenade.value = 0;
		// At grenade level 0, InitCooldown sets a rate under which 200 updates leave the meter at
		// 0.
		grenade.InitCooldown();
		grenade.SetPrct(0);
		for (int i = 0; i < 200; i++) grenade.Update();
		Assert.Equal(0, grenade.prct);
	}

	[Fact]
	public void TheRingAndWallKindsSpreadTheirBulletsAroundAndAcrossTheShot()
	{
		Host.Reset();
		SK_Game game = StillBattle();
		MetaMKWeaponCircle ringMeta = SK_MetaManager.getTypedInstance().CreateMetaMKWeaponCircle();
		ringMeta.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_CIRCLE;
		ringMeta.nombreBall = 4;
		ringMeta.metaAmmo = MetaManager.getinstance().CreateMetaAmmo(MK_AmmoFactory.ID_NORMAL_AMMO, null, -1, null);
		SK_Weapon ring = Assert.IsType<WeaponCircleAmmo>(game.weaponManager.CreateFactoryObject(ringMeta));
		// Four bullets ring the shot point at 20 px: x values 280, 300, 300, 320 around x 300.
		ring.Shoot(game.hero, 300, 200, 0, 0);
		Assert.Equal(new[] { 280f, 300f, 300f, 320f }, Live<NormalAmmo>(game.ammoManager).Select(a => (float)System.Math.Round(a.px)).OrderBy(x => x));
		ClearAmmo(game);
		MetaMKWeaponWall wallMeta = SK_MetaManager.getTypedInstance().CreateMetaMKWeaponWall();
		wallMeta.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_WALL;
		wallMeta.nombreBall = 4;
		wallMeta.totalDistance = 100;
		wallMeta.metaAmmo = MetaManager.getinstance().CreateMetaAmmo(MK_AmmoFactory.ID_NORMAL_AMMO, null, -1, null);
		wallMeta.metaAmmo.speed = 10;
		SK_Weapon wall = Assert.IsType<WeaponWallAmmo>(game.weaponManager.CreateFactoryObject(wallMeta));
		wall.Shoot(game.hero, 300, 200, 1, 0);
		// Across a shot going right: 4 bullets 25 px apart from 50 px above the muzzle.
		Assert.Equal(new[] { 150f, 175f, 200f, 225f }, Live<NormalAmmo>(game.ammoManager).Select(a => (float)System.Math.Round(a.py)).OrderBy(y => y));
	}
}
