/*
 * Registers each enemy class with the base factory and stores the id that each registration
 * returns in a static field. The enemy manager compares these ids to pick an enemy kind, so
 * AddGameClass must run before any lookup, and the last constructed factory is reachable through
 * getInstance.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using System;

[Serializable]
public class SK_EnemyFactory : EnemyFactory
{   
    /// <summary>
    /// Set by the constructor; getInstance returns null until a factory has been built.
    /// </summary>
    [NonSerialized]
    private static SK_EnemyFactory  _instance           = null;

    /// <summary>
    /// All ids hold 0 until AddGameClass assigns them, so comparisons made earlier would treat
    /// every kind as equal.
    /// </summary>
    [NonSerialized]
    public static int ID_BLADE;
    [NonSerialized]
    public static int ID_SOLDIER;
    [NonSerialized]
    public static int ID_SOLDIER2;
    [NonSerialized]
    public static int ID_SHIELD;
    [NonSerialized]
    public static int ID_RUNNER;
    [NonSerialized]
    public static int ID_ROCKET;
    [NonSerialized]
    public static int ID_KAMIKAZE;
    [NonSerialized]
    public static int ID_FLAMER;
    [NonSerialized]
    public static int ID_BOSS_HAMMER;
    [NonSerialized]
    public static int ID_BOSS_SHOOTER;
    [NonSerialized]
    public static int ID_BOSS_SHIELD;
    [NonSerialized]
    public static int ID_CRATE;

    #region INIT
    public SK_EnemyFactory()
    {
        if (_instance != null)
            new Error("instance already created");

        _instance = this;
    }


    // +CUSTOM
    protected override void AddGameClass()
    {
        // The base registrations come first, so these ids follow whatever base.AddGameClass has
        // pushed.
        base.AddGameClass();

        ID_BLADE = PushClassLink(typeof(Blade));
        ID_SOLDIER = PushClassLink(typeof(Soldier));

        ID_SOLDIER2 = PushClassLink(typeof(Soldier2));
        ID_RUNNER = PushClassLink(typeof(Runner));
        ID_SHIELD = PushClassLink(typeof(Shield));
        ID_ROCKET = PushClassLink(typeof(Rocket));
        ID_KAMIKAZE = PushClassLink(typeof(Kamikaze));
        ID_FLAMER = PushClassLink(typeof(Flamer));
        ID_CRATE = PushClassLink(typeof(Crate));

        ID_BOSS_HAMMER = PushClassLink(typeof(BossHammer));
        ID_BOSS_SHOOTER = PushClassLink(typeof(BossShooter));
        ID_BOSS_SHIELD = PushClassLink(typeof(BossShield));
    }

    /// <summary>
    /// Returns the most recently constructed factory.
    /// </summary>
    public static SK_EnemyFactory getInstance()
    {
        return _instance;
    }
    #endregion INIT

}
