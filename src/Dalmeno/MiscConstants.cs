using System;
using Array = UnityScript.Lang.Array;

namespace Dalmeno
{
    /// <summary>
    /// The battle's tuning numbers; most are placeholder values. Arrays are indexed by upgrade
    /// level - 1 (levels 1..10).
    /// </summary>
    public class MiscConstants
    {
        // Ammo speeds (pixels a frame).
        public static int AMMO_SPEED_PISTOL = 10;
        public static int AMMO_SPEED_RIFLE = 10;
        public static int AMMO_SPEED_RIFLE2 = 10;
        public static int AMMO_SPEED_SHOTGUN = 10;

        // Gold an item gives (AddXp).
        public static int CASH1_BONUS = 10;
        public static int CASH2_BONUS = 50;

        // Damage of the enemies' shots.
        public static int DMG_FLAMER = 10;
        public static int DMG_ROCKET = 10;
        public static int DMG_RUNNER = 10;
        public static int DMG_SHIELD = 10;
        public static int DMG_SHIELD_BOSS = 10;
        public static int DMG_SHOOTER_BOSS = 10;
        public static int DMG_SOLDIER = 10;
        // The melee strikes and the kamikaze's blast (placeholder values).
        public static int DMG_BLADE = 10;
        public static int DMG_HAMMER_BOSS = 10;
        public static int DMG_KAMIKAZE = 10;

        // Gold per kill.
        public static double GOLD_DROP_BLADE = 1;
        public static double GOLD_DROP_HAMMER_BOSS = 1;
        public static double GOLD_DROP_RUNNER = 1;
        public static double GOLD_DROP_SHIELD = 1;
        public static double GOLD_DROP_SHIELD_BOSS = 1;
        public static double GOLD_DROP_SHOOTER_BOSS = 1;
        public static double GOLD_DROP_SOLDIER = 1;
        public static double GOLD_DROP_SOLDIER2 = 1;

        // Enemy hp: EnemyHp(constant, base, wave), with constant 2 and base 10 as in its example.
        public static int HP_BASE_BLADE = 10;
        public static int HP_BASE_FLAMER = 10;
        public static int HP_BASE_KAMIKAZE = 10;
        public static int HP_BASE_ROCKET = 10;
        public static int HP_BASE_RUNNER = 10;
        public static int HP_BASE_SHIELD = 10;
        public static int HP_BASE_SOLDIER = 10;
        public static int HP_BASE_SOLDIER2 = 10;
        public static double HP_CONSTANT_BLADE = 2;
        public static double HP_CONSTANT_FLAMER = 2;
        public static double HP_CONSTANT_KAMIKAZE = 2;
        public static double HP_CONSTANT_ROCKET = 2;
        public static double HP_CONSTANT_RUNNER = 2;
        public static double HP_CONSTANT_SHIELD = 2;
        public static double HP_CONSTANT_SOLDIER = 2;

        // Boss hp: base 100 and constant 20 as in ShieldBossHp's example; the others take the same base.
        public static int HP_BASE_SHIELD_BOSS = 100;
        public static int HP_CONSTANT_SHIELD_BOSS = 20;
        public static int HP_BASE_SHOOTER_BOSS = 100;
        public static float HP_CONSTANT_SHOOTER_BOSS = 2;
        public static int HP_BASE_HAMMER_BOSS = 100;
        /// <summary>Exponent of the wave in the hammer boss's hp, one per range of waves (thresholds below).</summary>
        public static Array WAVE_HAMMER_BOSS_HP_CONST_ARRAY = new Array(2f, 2f);
        public static Array WAVE_NUMBER_FOR_HAMMER_BOSS_HP_CONST_UPDATE_ARRAY = new Array(0f, 30f);

        // Shooting rates (frames between shots).
        public static float RUNNER_SHOTGUN_COOLDOWN = 30;
        public static double RUNNER_SHOTGUN_SPREAD_ANGLE = 30;
        public static double RUNNER_SHOTGUN_SPREAD_BULLET = 3;
        public static float SHIELD_PISTOL_COOLDOWN = 30;
        public static float SOLDIER2_RIFLE_COOLDOWN = 30;
        public static float SOLDIER_RIFLE_COOLDOWN = 30;

        // Enemy speeds (pixels a frame).
        public static float SPEED_ROCKET_MAX = 2;
        public static float SPEED_ROCKET_MIN = 1;
        public static float SPEED_RUNNER_MAX = 2;
        public static float SPEED_RUNNER_MIN = 1;
        public static float SPEED_SHIELD_MAX = 2;
        public static float SPEED_SHIELD_MIN = 1;
        public static float SPEED_SOLDIER_MAX = 2;
        public static float SPEED_SOLDIER_MIN = 1;
        // The kinds without a SPEED_*_MIN/MAX pair (placeholder values).
        public static float SPEED_BLADE = 2;
        public static float SPEED_FLAMER = 2;
        public static float SPEED_HAMMER_BOSS = 2;
        public static float SPEED_KAMIKAZE = 2;

        // Frames of the shield's arm animation during which it protects.
        public static int START_SHIELD_PROTECT_FRAME = 1;
        public static int END_SHIELD_PROTECT_FRAME = 10;

        /// <summary>Frames per shot of the hero's gun = MAGAZINE_BASE_VALUE / shots per second.</summary>
        public static float MAGAZINE_BASE_VALUE = 30;
        public static int NB_OF_FRAME_BEFORE_SORT = 10;
        /// <summary>Frames the EMP power keeps the enemies frozen: 3 s at 36 frames a second (placeholder value).</summary>
        public static float EMP_FREEZE_TIME = 108;
        /// <summary>SHADOW_ACTIVE != 0 shows the actors' shadows.</summary>
        public static int SHADOW_ACTIVE = 1;

        // By upgrade level (1..10).
        /// <summary>The hero's hp; level 1 is the 120 of the HUD's example (hp 30/120 → 0.25).</summary>
        public static Array ARMOR_VALUE_ARRAY = new Array(120, 140, 160, 180, 200, 220, 240, 260, 280, 300);
        /// <summary>Percent more gold at the end of a wave (MetaBattleResult.bonus: 25 gives 1.25); 10 a level (placeholder values).</summary>
        public static Array BACKPACK_DROP_PERCENT_ARRAY = new Array(0f, 10f, 20f, 30f, 40f, 50f, 60f, 70f, 80f, 90f);
        public static Array BULLET_DMG_ARRAY = new Array(10f, 11f, 12f, 13f, 14f, 15f, 16f, 17f, 18f, 19f);
        public static Array CANNON_ANGLE_ARRAY = new Array(0f, 10f, 20f, 30f, 40f, 50f, 60f, 70f, 80f, 90f);
        public static Array CANON_DMG_BONUS_ARRAY = new Array(1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f);
        public static Array CANON_NB_BULLET_ARRAY = new Array(1, 2, 3, 4, 5, 6, 7, 8, 9, 10);
        /// <summary>Seconds to recharge a power (PowerView: f = 36 recharges in 100 frames).</summary>
        public static Array EMP_POWER_TIME_ARRAY = new Array(36f, 36f, 36f, 36f, 36f, 36f, 36f, 36f, 36f, 36f);
        public static Array GRENADE_POWER_TIME_ARRAY = new Array(36f, 36f, 36f, 36f, 36f, 36f, 36f, 36f, 36f, 36f);
        public static Array HP_POWER_TIME_ARRAY = new Array(36f, 36f, 36f, 36f, 36f, 36f, 36f, 36f, 36f, 36f);
        /// <summary>Shots a second; level 1's 30 / 10 = 3 frames a shot is the wait the hero gun was built with, one more a level (placeholder values).</summary>
        public static Array MAGAZINE_RATE_OF_FIRE_ARRAY = new Array(10f, 11f, 12f, 13f, 14f, 15f, 16f, 17f, 18f, 19f);
        /// <summary>
        /// The hero's bullet speed. NormalAmmo tests its hit every 2 frames and hits an enemy within
        /// sqrt(7² + 13²) = 14.8 px, so at most 2 x 14 px between tests it can't pass one (placeholder values).
        /// </summary>
        public static Array MAGAZINE_SPEED_ARRAY = new Array(10, 10, 11, 11, 12, 12, 13, 13, 14, 14);
        public static Array MISSION_SKIP_COST_ARRAY = new Array(100, 200, 300, 400, 500, 600, 700, 800, 900, 1000);
        public static Array PUSHBACK_VALUE_ARRAY = new Array(1, 2, 3, 4, 5, 6, 7, 8, 9, 10);

        /// <summary>The price of the upgrade's next level: 100 a level held.</summary>
        public static int GetCost(MetaUpgrade m)
        {
            return 100 * m.value;
        }

        /// <summary>The level an upgrade starts at (a new game has every upgrade at level 1).</summary>
        public static int GetMinLevel(MetaUpgrade m)
        {
            return 1;
        }
    }
}
