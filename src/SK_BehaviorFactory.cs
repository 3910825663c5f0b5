/*
 * Registers the game's behavior classes with the base factory: the constructor passes each type to
 * PushClassLink and stores the returned integer in a static ID field, so other code can name a
 * behavior by that number. Because the fields are static, each new instance overwrites them.
 */
using System;

[Serializable]
public class SK_BehaviorFactory : BehaviorFactory {

	static public int ID_BEHAVIOR_NULL;
	static public int ID_BEHAVIOR_PLAYER;
	
	static public int ID_BEHAVIOR_BLADE;
	static public int ID_BEHAVIOR_SOLDIER;
	
	static public int ID_BEHAVIOR_SOLDIER2;
	static public int ID_BEHAVIOR_RUNNER;
	static public int ID_BEHAVIOR_SHIELD;
	static public int ID_BEHAVIOR_ROCKET;
	static public int ID_BEHAVIOR_KAMIKAZE;
	static public int ID_BEHAVIOR_FLAMER;
	static public int ID_BEHAVIOR_BOSS_HAMMER;

	/// <summary>
	/// One shared plain Behavior instance, created once when the class is first used, not by the
	/// constructor.
	/// </summary>
	static public Behavior BEHAVIOR_NULL	= new Behavior();

	public SK_BehaviorFactory() {
		// ObjectFactory YARIMCI SINIFININ CONSTRUCTOR I CALISIR

		ID_BEHAVIOR_PLAYER	= PushClassLink( typeof(PlayerControl) );

		ID_BEHAVIOR_BLADE	= PushClassLink( typeof(BehaviorBlade) );
		ID_BEHAVIOR_SOLDIER	= PushClassLink( typeof(BehaviorSoldier) );
		
		ID_BEHAVIOR_SOLDIER2	= PushClassLink( typeof(BehaviorSoldier2) );
		ID_BEHAVIOR_RUNNER		= PushClassLink( typeof(BehaviorRunner) );
		ID_BEHAVIOR_SHIELD		= PushClassLink( typeof(BehaviorShield) );
		ID_BEHAVIOR_ROCKET		= PushClassLink( typeof(BehaviorRocket) );
		ID_BEHAVIOR_KAMIKAZE	= PushClassLink( typeof(BehaviorKamikaze) );
		ID_BEHAVIOR_FLAMER		= PushClassLink( typeof(BehaviorFlamer) );
		ID_BEHAVIOR_BOSS_HAMMER = PushClassLink( typeof(BehaviorBossHammer) );
	}

}
