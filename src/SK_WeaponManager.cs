/*
 * Builds the weapon templates that the weapon classes read when they are initialized. Each method
 * gets an empty MetaMKWeapon or MetaMKWeaponSpread from SK_MetaManager and sets its instance type,
 * firing interval, sound and effect ids. It then attaches a MetaAmmo from MetaManager and sets its
 * damage and speed. The hero gun takes its values from MiscConstants tables, indexed by the
 * player's upgrade levels in SK_GameProgress. Enemy weapons take their damage from the caller and
 * use fixed constants for the rest.
 */
using UnityEngine;
using System;

[Serializable]
public class SK_WeaponManager : WeaponManager {

	public SK_WeaponManager(Game context, WeaponFactory objFactory) : base(context,objFactory) {
	}
	
	/// <summary>
	/// Hero gun: a spread weapon whose bullet count, fan angle, fire interval, heat cost, damage
	/// and bullet speed all follow the current upgrade levels, so it must be rebuilt to reflect a
	/// new upgrade.
	/// </summary>
	public MetaMKWeapon CreateMetaWeapon1() {		
		
		MetaMKWeaponSpread metaweapon = SK_MetaManager.getTypedInstance().CreateMetaMKWeaponSpread();

		metaweapon.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_SPREAD;
		// Upgrade levels are 1-based and index 0-based arrays; a level of 0 or above the array
		// length throws.
		float bps = Convert.ToSingle(MiscConstants.MAGAZINE_RATE_OF_FIRE_ARRAY[SK_GameProgress.getGameProgess().metaHeroProgress.metaGunMags.value -1]);
		// A higher rate gives a shorter wait. With a base of 60 and a rate of 4, both waitTime and
		// waitBetweenShot become 15.
		metaweapon.waitTime = metaweapon.waitBetweenShot = (float)(MiscConstants.MAGAZINE_BASE_VALUE / bps);
		// Bullet count and angle are read at the same canon index, so the two tables are paired
		// entry by entry. WeaponSpreadAmmo.DecreaseSpreadFromHero relies on this pairing when it
		// reads the angle for count minus one.
		metaweapon.nombreBall = Convert.ToDouble(MiscConstants.CANON_NB_BULLET_ARRAY[SK_GameProgress.getGameProgess().metaHeroProgress.metaGunCanon.value - 1]);
		metaweapon.totalAngle = Convert.ToDouble(MiscConstants.CANNON_ANGLE_ARRAY[SK_GameProgress.getGameProgess().metaHeroProgress.metaGunCanon.value - 1]);
		metaweapon.idSound = SK_SfxFactory.ID_SFX_HERO_GUN;

		metaweapon.coolDown = 1; // cooldown between use
		// Read once and used for both the heat cost and the regeneration below.
		int gunCanon = SK_GameProgress.getGameProgess().metaHeroProgress.metaGunCanon.value;
		// Each canon level lowers the heat cost per shot and raises regeneration; at level 5 the
		// cost is 0.045 - 0.015 = 0.03 and regen 0.008 + 0.005 = 0.013.
		metaweapon.coolDownCost = 0.045f - gunCanon*0.003f;
		metaweapon.coolDownRegen = 0.008f + gunCanon*0.001f;
		metaweapon.idFx = SK_AnimationFactory.ID_FX_AMMO_SHOOT;

		metaweapon.metaAmmo = MetaManager.getinstance().CreateMetaAmmo(MK_AmmoFactory.ID_NORMAL_AMMO, null, -1, null);
		// Base damage follows the ammo damage level, while the bonus multiplier below follows the
		// canon level.
		metaweapon.metaAmmo.dmg = Convert.ToSingle(MiscConstants.BULLET_DMG_ARRAY[SK_GameProgress.getGameProgess().metaHeroProgress.metaAmmoDmg.value - 1]);
		float canonDmgBonus = Convert.ToSingle(MiscConstants.CANON_DMG_BONUS_ARRAY[SK_GameProgress.getGameProgess().metaHeroProgress.metaGunCanon.value - 1]);
		metaweapon.metaAmmo.dmg = metaweapon.metaAmmo.dmg * canonDmgBonus;
		// Bullet speed follows the magazine level, the same level that sets the fire interval
		// above.
		metaweapon.metaAmmo.speed = Convert.ToInt32(MiscConstants.MAGAZINE_SPEED_ARRAY[SK_GameProgress.getGameProgess().metaHeroProgress.metaGunMags.value - 1]);
		// The final damage is base damage times the canon bonus times 0.75, so the order of these
		// three steps does not change the result.
		metaweapon.metaAmmo.dmg = metaweapon.metaAmmo.dmg*0.75f;

		return metaweapon;
	}
	
	/// <summary>
	/// Single-shot enemy rifle. The caller supplies the damage, and the interval and speed are
	/// fixed constants.
	/// </summary>
	public MetaMKWeapon CreateMetaWeaponSoldierRifle(int dmg) {
	
		MetaMKWeapon metaweapon = SK_MetaManager.getTypedInstance().CreateMetaMKWeapon();
		
		metaweapon.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_THROW;
		metaweapon.waitTime = metaweapon.waitBetweenShot = (float)MiscConstants.SOLDIER_RIFLE_COOLDOWN;
		metaweapon.idSound = SK_SfxFactory.ID_SFX_SOLDIER_GUN;
		metaweapon.idFx = SK_AnimationFactory.ID_ENEMY_GUN_FLARE01;

		metaweapon.metaAmmo = MetaManager.getinstance().CreateMetaAmmo(MK_AmmoFactory.ID_ENEMY_RIFLE_AMMO, null, -1, null);
		metaweapon.metaAmmo.dmg = dmg;
		// The cast truncates any fractional speed constant toward zero.
		metaweapon.metaAmmo.speed = (int)MiscConstants.AMMO_SPEED_RIFLE;

		return metaweapon;
	}
	
	/// <summary>
	/// Hero rocket launcher with a fixed interval of 15 and a bullet speed of 10, independent of
	/// upgrades.
	/// </summary>
	public MetaMKWeapon CreateMetaWeaponRocketHero() {
	
		MetaMKWeapon metaweapon = SK_MetaManager.getTypedInstance().CreateMetaMKWeapon();
		
		metaweapon.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_THROW;
		metaweapon.waitTime = metaweapon.waitBetweenShot = 15;
		metaweapon.idSound = SK_SfxFactory.ID_SFX_ROCKET_LAUNCHER;
		metaweapon.idFx = -1;
		
		metaweapon.metaAmmo = MetaManager.getinstance().CreateMetaAmmo(MK_AmmoFactory.ID_ROCKET_HERO_AMMO, null, -1, null);
		// The damage is set high enough to destroy any target it hits in one shot.
		metaweapon.metaAmmo.dmg = 9999;
		metaweapon.metaAmmo.speed = 10;

		return metaweapon;
	}
	
	/// <summary>
	/// Template for WeaponRocketWithNotice. That class clones this ammo for each lane and places it
	/// with RocketAmmo.InitSpot, so the ammo speed is left at 0 here.
	/// </summary>
	public MetaMKWeapon CreateMetaWeaponRocket(int dmg) {
	
		MetaMKWeapon metaweapon = SK_MetaManager.getTypedInstance().CreateMetaMKWeapon();
		
		// Uses the warned rocket strike, so timing comes from the weapon's own notice counters and
		// not from waitTime, which stays 0.
		metaweapon.instanceType = SK_WeaponFactory.ID_META_MK_ROCKET;
		metaweapon.waitTime = metaweapon.waitBetweenShot = 0;
		metaweapon.idSound = -1;
		metaweapon.idFx = -1;
		
		metaweapon.metaAmmo = MetaManager.getinstance().CreateMetaAmmo(MK_AmmoFactory.ID_ROCKET_AMMO, null, -1, null);
		metaweapon.metaAmmo.dmg = dmg;
		metaweapon.metaAmmo.speed = 0;

		return metaweapon;
	}
	
	/// <summary>
	/// Template for WeaponFlameThrower. That weapon applies metaAmmo.dmg through a damage box on
	/// every shot, so the damage passed here is dealt each time it fires.
	/// </summary>
	public MetaMKWeapon CreateMetaWeaponFlamer(int dmg) {
	
		MetaMKWeapon metaweapon = SK_MetaManager.getTypedInstance().CreateMetaMKWeapon();
		
		metaweapon.instanceType = SK_WeaponFactory.ID_META_MK_FLAMER;
		metaweapon.waitTime = metaweapon.waitBetweenShot = 0;
		metaweapon.idSound = -1;
		metaweapon.idFx = -1;
		// Only the flamer sets a looping sound. Its one-shot sound and effect ids stay at -1.
		metaweapon.idSoundLoop = SK_SfxFactory.ID_SFX_FLAMER_LOOP;
		
		// The flamer reuses the rocket ammo meta only as a carrier for damage, team and position;
		// the flames themselves are effects, not ammo.
		metaweapon.metaAmmo = MetaManager.getinstance().CreateMetaAmmo(MK_AmmoFactory.ID_ROCKET_AMMO, null, -1, null);
		metaweapon.metaAmmo.dmg = dmg;
		metaweapon.metaAmmo.speed = 0;

		return metaweapon;
	}
	
	/// <summary>
	/// Same shape as the soldier rifle, but with its own cooldown, ammo type and bullet speed.
	/// </summary>
	public MetaMKWeapon CreateMetaWeaponSoldier2Rifle(int dmg) {
	
		MetaMKWeapon metaweapon = SK_MetaManager.getTypedInstance().CreateMetaMKWeapon();
		
		metaweapon.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_THROW;
		metaweapon.waitTime = metaweapon.waitBetweenShot = (float)MiscConstants.SOLDIER2_RIFLE_COOLDOWN;
		metaweapon.idSound = SK_SfxFactory.ID_SFX_SOLDIER_GUN;
		metaweapon.idFx = SK_AnimationFactory.ID_ENEMY_GUN_FLARE01;

		metaweapon.metaAmmo = MetaManager.getinstance().CreateMetaAmmo(MK_AmmoFactory.ID_ENEMY_RIFLE2_AMMO, null, -1, null);
		metaweapon.metaAmmo.dmg = dmg;
		metaweapon.metaAmmo.speed = (int)MiscConstants.AMMO_SPEED_RIFLE2;

		return metaweapon;
	}
	
	public MetaMKWeapon CreateMetaWeaponBossShooterRifle(int dmg) {
	
		MetaMKWeapon metaweapon = SK_MetaManager.getTypedInstance().CreateMetaMKWeapon();
		
		// The boss shooter rifle is configured the same way as a warned rocket strike.
		metaweapon.instanceType = SK_WeaponFactory.ID_META_MK_ROCKET;
		metaweapon.waitTime = metaweapon.waitBetweenShot = 0;
		metaweapon.idSound = -1;
		metaweapon.idFx = -1;
		
		metaweapon.metaAmmo = MetaManager.getinstance().CreateMetaAmmo(MK_AmmoFactory.ID_ROCKET_AMMO, null, -1, null);
		metaweapon.metaAmmo.dmg = dmg;
		metaweapon.metaAmmo.speed = 0;

		return metaweapon;
	}
	
	/// <summary>
	/// Enemy spread weapon. Bullet count and angle are fixed constants, not upgrade levels, so
	/// WeaponSpreadAmmo fans the same shape every shot.
	/// </summary>
	public MetaMKWeapon CreateMetaWeaponEnemyShotgun(int dmg) {
		
		MetaMKWeaponSpread metaweapon = SK_MetaManager.getTypedInstance().CreateMetaMKWeaponSpread();

		metaweapon.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_SPREAD;
		// The same value goes to both waitTime and waitBetweenShot through the chained assignment.
		metaweapon.waitTime = metaweapon.waitBetweenShot = (float)MiscConstants.RUNNER_SHOTGUN_COOLDOWN;
		metaweapon.nombreBall = MiscConstants.RUNNER_SHOTGUN_SPREAD_BULLET;
		metaweapon.totalAngle = MiscConstants.RUNNER_SHOTGUN_SPREAD_ANGLE;
		metaweapon.idSound = SK_SfxFactory.ID_SFX_ENEMY_RUNNER_GUN;
		metaweapon.idFx = SK_AnimationFactory.ID_RUNNERENEMY_GUNFLASH;
		
		metaweapon.metaAmmo = MetaManager.getinstance().CreateMetaAmmo(MK_AmmoFactory.ID_ENEMY_RIFLE_AMMO, null, -1, null);
		metaweapon.metaAmmo.dmg = dmg;
		metaweapon.metaAmmo.speed = (int)MiscConstants.AMMO_SPEED_SHOTGUN;

		return metaweapon;
	}
	
	/// <summary>
	/// Single-shot pistol. Its cooldown constant is shared with the boss shield below.
	/// </summary>
	public MetaMKWeapon CreateMetaWeaponEnemyPistol(int dmg) {
		
		MetaMKWeapon metaweapon = SK_MetaManager.getTypedInstance().CreateMetaMKWeapon();

		metaweapon.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_THROW;
		metaweapon.waitTime = metaweapon.waitBetweenShot = (float)MiscConstants.SHIELD_PISTOL_COOLDOWN;
		metaweapon.idSound = SK_SfxFactory.ID_SFX_ENEMY_SHIELD_GUN;
		metaweapon.idFx = SK_AnimationFactory.ID_ENEMY_GUN_FLARE01;

		metaweapon.metaAmmo = MetaManager.getinstance().CreateMetaAmmo(MK_AmmoFactory.ID_ENEMY_RIFLE_AMMO, null, -1, null);
		metaweapon.metaAmmo.dmg = dmg;
		metaweapon.metaAmmo.speed = (int)MiscConstants.AMMO_SPEED_PISTOL;
		
		return metaweapon;
	}
	
	/// <summary>
	/// Spread version of the enemy pistol: same cooldown, speed and flare, but it fires a fixed fan
	/// and uses the rifle2 ammo.
	/// </summary>
	public MetaMKWeapon CreateMetaWeaponBossShield(int dmg) {
		
		MetaMKWeaponSpread metaweapon = SK_MetaManager.getTypedInstance().CreateMetaMKWeaponSpread();

		metaweapon.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_SPREAD;
		metaweapon.waitTime = metaweapon.waitBetweenShot = (float)MiscConstants.SHIELD_PISTOL_COOLDOWN;
		metaweapon.idSound = SK_SfxFactory.ID_SFX_ENEMY_RUNNER_GUN;
		// The boss shield fires 5 bullets across 45 degrees, i.e. 11.25 degrees between
		// neighbours.
		metaweapon.nombreBall = 5;
		metaweapon.totalAngle = 45;
		
		metaweapon.idFx = SK_AnimationFactory.ID_ENEMY_GUN_FLARE01;

		// The ammo type differs from the pistol, while speed still comes from the pistol constant.
		metaweapon.metaAmmo = MetaManager.getinstance().CreateMetaAmmo(MK_AmmoFactory.ID_ENEMY_RIFLE2_AMMO, null, -1, null);
		metaweapon.metaAmmo.dmg = dmg;
		metaweapon.metaAmmo.speed = (int)MiscConstants.AMMO_SPEED_PISTOL;

		return metaweapon;
	}
}
