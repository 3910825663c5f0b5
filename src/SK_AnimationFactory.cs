/// <summary>
/// Registers the game's animation classes with the AnimationFactory base and keeps the int that
/// each registration returns in a public static field, so other code can refer to an animation by
/// that number. A single constructor does all the setup. It stores itself as the object getInstance
/// hands out, calls PushClassLink once per linked type, and then fills private name lists that sort
/// asset class names into groups. GetAnimationAssetGroup looks up an asset's className in those
/// lists in a fixed order to pick a group constant from EnemyGunnerView or EnemyShieldView, and
/// passes any other name to the base class. The IDs and lists are static and filled by the
/// constructor, so until an instance exists the assigned IDs read as 0 and the lists lack their
/// names.
/// </summary>
[System.Serializable]
public class SK_AnimationFactory : AnimationFactory
{
	/// <summary>
	/// Holds the factory that getInstance returns. It stays null until the constructor runs, and
	/// the constructor sets it before registering any type.
	/// </summary>
	[System.NonSerialized]

	static SK_AnimationFactory _instance ;
	/// <summary>
	/// From here on the public static ID fields are read through the class name, for example
	/// SK_AnimationFactory.ID_HERO_DIE. A field the constructor assigns holds the int that
	/// PushClassLink returned for one linked type. A field it does not assign keeps the int default
	/// of 0 unless code outside this class sets it.
	/// </summary>
	[System.NonSerialized]

	static public int ID_ROCKET_RUNNERENEMY_HAND02_VISE;
	/// <summary>
	/// The HERO_ part of these names is the same text as strings the constructor pushes into
	/// ARMOR_GROUP_ASSET and the other hero lists; for example, HERO_FEET_01 is the first armour
	/// entry.
	/// </summary>
	[System.NonSerialized]

	static public int ID_HERO_FEET_01;
	[System.NonSerialized]

	static public int ID_HERO_FEET_02;
	[System.NonSerialized]

	static public int ID_HERO_GUNTYPE;
	[System.NonSerialized]

	static public int ID_HERO_LEG_01;
	[System.NonSerialized]

	static public int ID_HERO_LEG_02;
	[System.NonSerialized]

	static public int ID_HERO_ARM01_TYPE;
	[System.NonSerialized]

	static public int ID_HERO_ARM01_VISE;
	[System.NonSerialized]

	static public int ID_HERO_BACKPACK;
	[System.NonSerialized]

	static public int ID_HERO_BODY;
	[System.NonSerialized]

	static public int ID_HERO_GUN_VISE;
	[System.NonSerialized]

	static public int ID_HERO_HAND01_VISE;
	[System.NonSerialized]

	static public int ID_HERO_HAND02_TYPE;
	[System.NonSerialized]

	static public int ID_HERO_HAND02_VISE;
	[System.NonSerialized]

	static public int ID_HERO_HAND_TYPE;
	[System.NonSerialized]

	static public int ID_HERO_HEAD;
	[System.NonSerialized]

	static public int ID_HERO_LEG_02_TYPE;
	[System.NonSerialized]

	static public int ID_HERO_SHOULDER01;
	[System.NonSerialized]

	static public int ID_HERO_SHOULDER02;
	[System.NonSerialized]

	static public int ID_HERO_TORSO_VISE;
	[System.NonSerialized]

	static public int ID_HERO_GUN_BODY;
	[System.NonSerialized]

	static public int ID_HERO_GUN_CANON;
	[System.NonSerialized]

	static public int ID_HERO_GUN_MAG;
	[System.NonSerialized]

	static public int ID_FX_HERO;
	[System.NonSerialized]

	static public int ID_FX_AMMO1;
	[System.NonSerialized]

	static public int ID_FX_ENEMY1;
	[System.NonSerialized]

	static public int ID_FX_CASH;
	[System.NonSerialized]

	static public int ID_FX_CASH2;
	[System.NonSerialized]

	static public int ID_FX_BIGSHOCKWAVE;
	[System.NonSerialized]

	static public int ID_FX_EXPLOSIONPARTICULE;
	[System.NonSerialized]

	static public int ID_FX_PHILACTERE;
	[System.NonSerialized]

	static public int ID_FX_ENEMY2;
	[System.NonSerialized]

	static public int ID_FX_ENEMY3;
	[System.NonSerialized]

	static public int ID_FX_GRAFITI;
	[System.NonSerialized]

	static public int ID_LEVELDUMMY;
	[System.NonSerialized]

	static public int ID_FX_HERO2;
	[System.NonSerialized]

	static public int ID_FX_AMMO_SHOOT_ENEMY;
	[System.NonSerialized]

	static public int ID_FX_ROCKET_WARNING;
	[System.NonSerialized]

	static public int ID_FX_WEAPON_AMMO_FLAME;
	[System.NonSerialized]

	static public int ID_FX_AMMO;
	[System.NonSerialized]

	static public int ID_FX_AMMO_SHOOT;
	[System.NonSerialized]

	static public int ID_FX_ENEMY1_DIE;
	[System.NonSerialized]

	static public int ID_FX_ENEMY1_HIT;
	[System.NonSerialized]

	static public int ID_FX_ENEMY1_IDLE;
	[System.NonSerialized]

	static public int ID_FX_ENEMY1_RUN;
	[System.NonSerialized]

	static public int ID_FX_HEAL;
	[System.NonSerialized]

	static public int ID_FX_ROCKET;
	[System.NonSerialized]

	static public int ID_FX_ROCKET_SMOKE;
	[System.NonSerialized]

	static public int ID_FX_GRENADE_EXPLOSION;
	[System.NonSerialized]

	static public int ID_FX_ROCKET_EXPLOSION;
	[System.NonSerialized]

	static public int ID_FX_ENEMY_DIE1;
	[System.NonSerialized]

	static public int ID_FX_BLOOD01;
	[System.NonSerialized]

	static public int ID_FX_BLOOD02;
	[System.NonSerialized]

	static public int ID_FX_BLOOD03;
	[System.NonSerialized]

	static public int ID_FX_BLOODPARTICLE_1;
	[System.NonSerialized]

	static public int ID_FX_BLOODPARTICLE_2;
	[System.NonSerialized]

	static public int ID_FX_BLOODPARTICLE_3;
	[System.NonSerialized]

	static public int ID_FX_BLOODPARTICLE_4;
	[System.NonSerialized]

	static public int ID_FX_GORE_BODY01;
	[System.NonSerialized]

	static public int ID_FX_GORE_ARM01;
	[System.NonSerialized]

	static public int ID_FX_GORE_FEET01;
	[System.NonSerialized]

	static public int ID_FX_GORE_HEAD01;
	[System.NonSerialized]

	static public int ID_FX_GORE_RANDOM01;
	[System.NonSerialized]

	static public int ID_FX_GORE_SHOULDER01;
	[System.NonSerialized]

	static public int ID_FX_CROSSHAIR;
	[System.NonSerialized]

	static public int ID_FX_EXPLOSION_KAMIKAZE;
	[System.NonSerialized]

	static public int ID_FX_EXPLOSION_KAMIKAZE_BURST;
	[System.NonSerialized]

	static public int ID_FX_EXPLOSION;
	[System.NonSerialized]

	static public int ID_FX_FIREOVERLAY;
	[System.NonSerialized]

	static public int ID_HERO_SPECIAL01;
	[System.NonSerialized]

	static public int ID_HERO_SPECIAL02;
	[System.NonSerialized]

	static public int ID_HERO_SPECIAL03;
	[System.NonSerialized]

	static public int ID_HERO_CROUCH;
	[System.NonSerialized]

	static public int ID_HERO_CROUCH_UP;
	[System.NonSerialized]

	static public int ID_HERO_CROUCH_IDLE;
	[System.NonSerialized]

	static public int ID_HERO_DIE;
	[System.NonSerialized]

	static public int ID_HERO_SHOOTING;
	[System.NonSerialized]

	static public int ID_HERO_ROLLING;
	/// <summary>
	/// The screen IDs declared from here are registered as one consecutive run in the constructor.
	/// Each one takes the value returned for the screen type of the same name.
	/// </summary>
	[System.NonSerialized]

	static public int ID_ENDLOSE_SCREEN;
	[System.NonSerialized]

	static public int ID_ENDWIN_SCREEN;
	[System.NonSerialized]

	static public int ID_GAMESELECTION_SCREEN;
	[System.NonSerialized]

	static public int ID_INGAME_SCREEN;
	[System.NonSerialized]

	static public int ID_MOREGOLD_SCREEN;
	[System.NonSerialized]

	static public int ID_OPTIONS_SCREEN;
	[System.NonSerialized]

	static public int ID_PAUSE_SCREEN;
	[System.NonSerialized]

	static public int ID_QUESTIONBOX_SCREEN;
	[System.NonSerialized]

	static public int ID_SHOP_SCREEN;
	[System.NonSerialized]

	static public int ID_TITLE_SCREEN;
	[System.NonSerialized]

	static public int ID_TRANSITION_SCREEN;
	[System.NonSerialized]

	static public int ID_LOSTFOCUS_SCREEN;
	[System.NonSerialized]

	static public int ID_ACHPOPUP_SCREEN;
	[System.NonSerialized]

	static public int ID_VICTORY_SCREEN;
	[System.NonSerialized]

	static public int ID_TUTORIAL_SCREEN;
	[System.NonSerialized]

	static public int ID_GOTCRATE_SCREEN;
	[System.NonSerialized]

	static public int ID_NEWENEMY_SCREEN;
	[System.NonSerialized]

	static public int ID_STARTMSG_SCREEN;
	[System.NonSerialized]

	static public int ID_LOADING_SCREEN;
	/// <summary>
	/// Declared next to the button IDs, but the constructor registers its type inside the screen
	/// run, between GOTCRATE_SCREEN and NEWENEMY_SCREEN.
	/// </summary>
	[System.NonSerialized]

	static public int ID_FX_CHATQUOTE;
	[System.NonSerialized]

	static public int ID_BTN_AMMO;
	[System.NonSerialized]

	static public int ID_BTN_ARMOR;
	[System.NonSerialized]

	static public int ID_BTN_ARROWLEFT;
	[System.NonSerialized]

	static public int ID_BTN_ARROWLEFT2;
	[System.NonSerialized]

	static public int ID_BTN_BACK;
	[System.NonSerialized]

	static public int ID_BTN_BACKPACK;
	[System.NonSerialized]

	static public int ID_BTN_BODY;
	[System.NonSerialized]

	static public int ID_BTN_BUY;
	[System.NonSerialized]

	static public int ID_BTN_CANCEL;
	[System.NonSerialized]

	static public int ID_BTN_CANON;
	[System.NonSerialized]

	static public int ID_BTN_CLOSE;
	[System.NonSerialized]

	static public int ID_BTN_CONTINUE;
	[System.NonSerialized]

	static public int ID_BTN_CONTINUE2;
	[System.NonSerialized]

	static public int ID_BTN_CREDITS;
	[System.NonSerialized]

	static public int ID_BTN_CURSOR;
	[System.NonSerialized]

	static public int ID_BTN_CURSORVOLUME;
	[System.NonSerialized]

	static public int ID_BTN_EMP;
	[System.NonSerialized]

	static public int ID_BTN_EMPMETER;
	[System.NonSerialized]

	static public int ID_BTN_ERASE;
	[System.NonSerialized]

	static public int ID_BTN_FACEBOOK;
	[System.NonSerialized]

	static public int ID_BTN_GRENADE;
	[System.NonSerialized]

	static public int ID_BTN_GRENADEMETER;
	[System.NonSerialized]

	static public int ID_BTN_HEALTH;
	[System.NonSerialized]

	static public int ID_BTN_HEALTHMETER;
	[System.NonSerialized]

	static public int ID_BTN_HOME;
	[System.NonSerialized]

	static public int ID_BTN_HOME2;
	[System.NonSerialized]

	static public int ID_BTN_MACHINE;
	[System.NonSerialized]

	static public int ID_BTN_MEDALS;
	[System.NonSerialized]

	static public int ID_BTN_MINUS;
	[System.NonSerialized]

	static public int ID_BTN_MORE;
	[System.NonSerialized]

	static public int ID_BTN_MORE2;
	[System.NonSerialized]

	static public int ID_BTN_MOREGAMES;
	[System.NonSerialized]

	static public int ID_BTN_NO;
	[System.NonSerialized]

	static public int ID_BTN_OK;
	[System.NonSerialized]

	static public int ID_BTN_OPTION;
	[System.NonSerialized]

	static public int ID_BTN_PAUSE;
	[System.NonSerialized]

	static public int ID_BTN_PLAY;
	[System.NonSerialized]

	static public int ID_BTN_PLAY02;
	[System.NonSerialized]

	static public int ID_BTN_PLAY03;
	[System.NonSerialized]

	static public int ID_BTN_PRICEGOLD;
	[System.NonSerialized]

	static public int ID_BTN_QUALITY;
	[System.NonSerialized]

	static public int ID_BTN_QUIT;
	[System.NonSerialized]

	static public int ID_BTN_RESTART;
	[System.NonSerialized]

	static public int ID_BTN_RESUME;
	[System.NonSerialized]

	static public int ID_BTN_UPGRADES01;
	[System.NonSerialized]

	static public int ID_BTN_YES;
	[System.NonSerialized]

	static public int ID_BTN_SPONSOR;
	[System.NonSerialized]

	static public int ID_BTN_CLOSE03;
	[System.NonSerialized]

	static public int ID_BTN_SKIPFOR;
	[System.NonSerialized]

	static public int ID_BTN_NEXT;
	[System.NonSerialized]

	static public int ID_BTN_PLAY04;
	[System.NonSerialized]

	static public int ID_BTN_SKIP;
	[System.NonSerialized]

	static public int ID_BTN_PLAY05;
	[System.NonSerialized]

	static public int ID_BTN_RESTORE;
	[System.NonSerialized]

	static public int ID_ENEMY_GUN_FLARE01;
	[System.NonSerialized]

	static public int ID_ENEMY_BULLET_01;
	[System.NonSerialized]

	static public int ID_ENEMY_BULLET_02;
	[System.NonSerialized]

	static public int ID_RUNNERENEMY_GUNFLASH;
	[System.NonSerialized]

	static public int ID_FX_BULLETIMPACT_GROUND;
	[System.NonSerialized]

	static public int ID_FX_KNIFE;
	[System.NonSerialized]

	static public int ID_FX_KNIFE_END;
	[System.NonSerialized]

	static public int ID_FX_HAMMER;
	[System.NonSerialized]

	static public int ID_FX_HAMMER_END;
	[System.NonSerialized]

	static public int ID_ENEMYHPBAR;
	[System.NonSerialized]

	static public int ID_BLADE_RUN;
	[System.NonSerialized]

	static public int ID_BLADE_ATTACKING;
	[System.NonSerialized]

	static public int ID_BLADE_STANDING;
	[System.NonSerialized]

	static public int ID_FX_BLADE_HIT;
	[System.NonSerialized]

	static public int ID_FX_BLADE_DIE;
	[System.NonSerialized]

	static public int ID_SOLDIER_RUN;
	[System.NonSerialized]

	static public int ID_SOLDIER_STANDING;
	[System.NonSerialized]

	static public int ID_FX_SOLDIER_HIT;
	[System.NonSerialized]

	static public int ID_FX_SOLDIER_DIE;
	[System.NonSerialized]

	static public int ID_RUNNER_RUN;
	[System.NonSerialized]

	static public int ID_FX_RUNNER_HIT;
	[System.NonSerialized]

	static public int ID_FX_RUNNER_DIE;
	[System.NonSerialized]

	static public int ID_FX_RUNNER_STAND;
	[System.NonSerialized]

	static public int ID_ROCKET_RUNNERENEMY01_DIE;
	[System.NonSerialized]

	static public int ID_ROCKET_RUNNERENEMY01_HIT;
	[System.NonSerialized]

	static public int ID_ROCKET_RUNNERENEMY01_IDLE;
	[System.NonSerialized]

	static public int ID_ROCKET_RUNNERENEMY01_RUN_SHOOT;
	[System.NonSerialized]

	static public int ID_ROCKET_RUNNERENEMY_GUNTYPE;
	[System.NonSerialized]

	static public int ID_ROCKET_RUNNERENEMY_GUN_VISE;
	[System.NonSerialized]

	static public int ID_ROCKET_RUNNERENEMY_HAND01_VISE;
	[System.NonSerialized]

	static public int ID_ROCKET_RUNNERENEMY_TORSO_VISE;
	[System.NonSerialized]

	static public int ID_FLAMMERENEMY01_ATTACK;
	[System.NonSerialized]

	static public int ID_FLAMMERENEMY01_DIE;
	[System.NonSerialized]

	static public int ID_FLAMMERENEMY01_HIT;
	[System.NonSerialized]

	static public int ID_FLAMMERENEMY01_IDLE;
	[System.NonSerialized]

	static public int ID_FLAMMERENEMY01_RUNSHOOT;
	[System.NonSerialized]

	static public int ID_SHIELD_WALK;
	[System.NonSerialized]

	static public int ID_SHIELD_STANDING;
	[System.NonSerialized]

	static public int ID_FX_SHIELD_SHOOT;
	[System.NonSerialized]

	static public int ID_FX_SHIELD_HITFLASH;
	[System.NonSerialized]

	static public int ID_FX_SHIELD_DIE;
	[System.NonSerialized]

	static public int ID_FX_SHIELD_PUSHED;
	[System.NonSerialized]

	static public int ID_FX_HAMMER_RUN;
	[System.NonSerialized]

	static public int ID_FX_HAMMER_HIT;
	[System.NonSerialized]

	static public int ID_FX_HAMMER_DIE;
	[System.NonSerialized]

	static public int ID_FX_HAMMER_ATTACK;
	[System.NonSerialized]

	static public int ID_FX_HAMMER_STAND;
	[System.NonSerialized]

	static public int ID_FX_SHIELD_BOSS_DIE;
	[System.NonSerialized]

	static public int ID_FX_SHIELD_BOSS_HIT;
	[System.NonSerialized]

	static public int ID_FX_SHIELD_BOSS_SHOOT;
	[System.NonSerialized]

	static public int ID_FX_SHIELD_BOSS_WALK;
	[System.NonSerialized]

	static public int ID_FX_SHIELD_BOSS_STANDING;
	[System.NonSerialized]

	static public int ID_FX_SHIELD_BOSS_PUSHED;
	[System.NonSerialized]

	static public int ID_KAMIKAZE_RUNNERENEMY01_DIE;
	[System.NonSerialized]

	static public int ID_KAMIKAZE_RUNNERENEMY01_HIT;
	[System.NonSerialized]

	static public int ID_KAMIKAZE_RUNNERENEMY01_IDLE;
	[System.NonSerialized]

	static public int ID_KAMIKAZE_RUNNERENEMY01_RUNSHOOT;
	[System.NonSerialized]

	static public int ID_FX_SHOOTER_BOSS_STAND;
	[System.NonSerialized]

	static public int ID_FX_SHOOTER_BOSS_RUN;
	[System.NonSerialized]

	static public int ID_FX_SHOOTER_BOSS_HIT;
	[System.NonSerialized]

	static public int ID_FX_SHOOTER_BOSS_DIE;
	[System.NonSerialized]

	static public int ID_FX_PUFF_ROLL;
	[System.NonSerialized]

	static public int ID_FX_CRATE;
	/// <summary>
	/// Class names of the dying-enemy assets. GetAnimationAssetGroup checks this list first and
	/// maps any name in it to EnemyGunnerView.DIEANIM_ASSET. This list and the other lists below
	/// are private to the class and receive entries only in the constructor.
	/// </summary>
	[System.NonSerialized]

	static StringArray ENEMYDIE_GROUP_ASSET=new StringArray();
	/// <summary>
	/// Hero armour piece names: feet, legs, arm, body, hands, head and shoulder. Each entry matches
	/// the text of a HERO_ ID field.
	/// </summary>
	[System.NonSerialized]

	static StringArray ARMOR_GROUP_ASSET=new StringArray();
	/// <summary>
	/// Holds the single name HERO_BACKPACK once the constructor has run.
	/// </summary>
	[System.NonSerialized]

	static StringArray BACKPACK_GROUP_ASSET=new StringArray();
	/// <summary>
	/// Holds the single name HERO_GUNTYPE. The canon, body and magazine lists that follow each hold
	/// one hero gun part name in the same way.
	/// </summary>
	[System.NonSerialized]

	static StringArray GUN_GROUP_ASSET=new StringArray();
	[System.NonSerialized]

	static StringArray GUN_CANON_GROUP_ASSET=new StringArray();
	[System.NonSerialized]

	static StringArray GUN_BODY_GROUP_ASSET=new StringArray();
	[System.NonSerialized]

	static StringArray GUN_MAGS_GROUP_ASSET=new StringArray();
	/// <summary>
	/// Hero arm, gun and hand aim names, four entries in all, each ending in _VISE.
	/// </summary>
	[System.NonSerialized]

	static StringArray GUNANIM_GROUP_ASSET=new StringArray();
	/// <summary>
	/// Holds the single name HERO_TORSO_VISE.
	/// </summary>
	[System.NonSerialized]

	static StringArray TORSO_GROUP_ASSET=new StringArray();
	/// <summary>
	/// Enemy gun type names for each enemy kind. Any name here makes GetAnimationAssetGroup return
	/// EnemyGunnerView.GUN_ASSET, unless the die list already matched it.
	/// </summary>
	[System.NonSerialized]

	static StringArray ENEMY_GUN_GROUP_ASSET=new StringArray();
	/// <summary>
	/// Enemy torso names, including the shield arm rotation names. Every entry maps to
	/// EnemyGunnerView.TORSO_ASSET.
	/// </summary>
	[System.NonSerialized]

	static StringArray ENEMY_TORSO_GROUP_ASSET=new StringArray();
	/// <summary>
	/// Enemy hand, arm and gun aim names, plus two moving shield arm names. This list is tested
	/// last of the four, so its names get EnemyGunnerView.GUNANIM_ASSET only when no earlier list
	/// holds them.
	/// </summary>
	[System.NonSerialized]

	static StringArray ENEMY_GUNANIM_GROUP_ASSET=new StringArray();
	/// <summary>
	/// The doubled prefix comes from the linked type, which is itself named ID_NEW_SHIELD_ATTACK;
	/// the same holds for ID_ID_SHIELD_PREATTACK below.
	/// </summary>
	[System.NonSerialized]

	static public int ID_ID_NEW_SHIELD_ATTACK;
	[System.NonSerialized]

	static public int ID_ID_SHIELD_PREATTACK;
	[System.NonSerialized]

	static public int ID_SHIELD_POST_ATTACK;
	[System.NonSerialized]

	static public int ID_SHIELD_ENEMY_SHOOT_SPLIT;
	[System.NonSerialized]

	static public int ID_BOSS02_ENEMY_NEW_SHOOT;
	[System.NonSerialized]

	static public int ID_NEW_SOLDIERENEMY01_STAND_SHOOT;
	[System.NonSerialized]

	static public int ID_NEW_SOLDIERENEMY01_RUN_SHOOT;
	[System.NonSerialized]

	static public int ID_NEW_SOLDIERENEMY01_HIT;
	[System.NonSerialized]

	static public int ID_NEW_SOLDIERENEMY01_DIE;
	[System.NonSerialized]

	static public int ID_SHADOW;
	[System.NonSerialized]

	static public int ID_BTN_MEDAL;
	[System.NonSerialized]

	static public int ID_MICROGOAL_POPUP;
	[System.NonSerialized]

	static public int ID_END_BG;
	[System.NonSerialized]

	static public int ID_FX_QUOTE_BIG;
	[System.NonSerialized]

	static public int ID_FX_QUOTE_SMALL;



	/// <summary>
	/// Builds the whole registry in one pass: it records the instance, registers each linked type
	/// with PushClassLink in the order written, and then fills the name lists. Each ID is whatever
	/// PushClassLink returns at its own call, so code that keeps these numbers should read them
	/// after this constructor finishes rather than copy them earlier.
	/// </summary>
	public SK_AnimationFactory()
	{
		if(_instance != null)      new Error("instance already created");
		// The instance is stored before any ID is assigned. Code reached from inside this
		// constructor that calls getInstance already gets this object, while the IDs not yet
		// assigned still read as 0.
		_instance = this;


		// PushClassLink takes the Type object of the animation class. The field keeps the int it
		// returns so the rest of the game can name that class by number.
		ID_LEVELDUMMY =  PushClassLink(typeof(LEVELDUMMY));

		ID_FX_FIREOVERLAY =  PushClassLink(typeof(FX_FIREOVERLAY));

		ID_FX_ROCKET_WARNING =  PushClassLink(typeof(FX_ROCKET_WARNING));

		ID_FX_WEAPON_AMMO_FLAME =  PushClassLink(typeof(FX_WEAPON_AMMO_FLAME));

		ID_FX_QUOTE_BIG = PushClassLink(typeof(FX_QUOTE_BIG));

		ID_FX_QUOTE_SMALL = PushClassLink(typeof(FX_QUOTE_SMALL));

		ID_SHADOW = PushClassLink(typeof(SHADOW));

		ID_MICROGOAL_POPUP = PushClassLink(typeof(MICROGOAL_POPUP));

		ID_BTN_MEDAL = PushClassLink(typeof(BTN_MEDAL));

		ID_END_BG = PushClassLink(typeof(END_BG));

		// The four NEW_SOLDIERENEMY01 types are registered together here, although their fields
		// are declared near the end of the class.
		ID_NEW_SOLDIERENEMY01_DIE = PushClassLink(typeof(NEW_SOLDIERENEMY01_DIE));
		ID_NEW_SOLDIERENEMY01_HIT = PushClassLink(typeof(NEW_SOLDIERENEMY01_HIT));
		ID_NEW_SOLDIERENEMY01_RUN_SHOOT = PushClassLink(typeof(NEW_SOLDIERENEMY01_RUN_SHOOT));
		ID_NEW_SOLDIERENEMY01_STAND_SHOOT = PushClassLink(typeof(NEW_SOLDIERENEMY01_STAND_SHOOT));


		// The screen types are registered as a run. FX_CHATQUOTE sits inside it, so it is
		// registered between GOTCRATE_SCREEN and NEWENEMY_SCREEN.
		ID_ENDLOSE_SCREEN =  PushClassLink(typeof(ENDLOSE_SCREEN));

		ID_ENDWIN_SCREEN =  PushClassLink(typeof(ENDWIN_SCREEN));

		ID_GAMESELECTION_SCREEN =  PushClassLink(typeof(GAMESELECTION_SCREEN));

		ID_INGAME_SCREEN =  PushClassLink(typeof(INGAME_SCREEN));

		ID_MOREGOLD_SCREEN =  PushClassLink(typeof(MOREGOLD_SCREEN));

		ID_OPTIONS_SCREEN =  PushClassLink(typeof(OPTIONS_SCREEN));

		ID_PAUSE_SCREEN =  PushClassLink(typeof(PAUSE_SCREEN));

		ID_QUESTIONBOX_SCREEN =  PushClassLink(typeof(QUESTIONBOX_SCREEN));

		ID_SHOP_SCREEN =  PushClassLink(typeof(SHOP_SCREEN));

		ID_TITLE_SCREEN =  PushClassLink(typeof(TITLE_SCREEN));

		ID_TRANSITION_SCREEN =  PushClassLink(typeof(TRANSITION_SCREEN));

		ID_LOSTFOCUS_SCREEN =  PushClassLink(typeof(LOSTFOCUS_SCREEN));

		ID_ACHPOPUP_SCREEN =  PushClassLink(typeof(ACHPOPUP_SCREEN));

		ID_VICTORY_SCREEN =  PushClassLink(typeof(VICTORY_SCREEN));

		ID_TUTORIAL_SCREEN =  PushClassLink(typeof(TUTORIAL_SCREEN));

		ID_GOTCRATE_SCREEN =  PushClassLink(typeof(GOTCRATE_SCREEN));

		ID_FX_CHATQUOTE =  PushClassLink(typeof(FX_CHATQUOTE));

		ID_NEWENEMY_SCREEN =  PushClassLink(typeof(NEWENEMY_SCREEN));

		ID_STARTMSG_SCREEN =  PushClassLink(typeof(STARTMSG_SCREEN));

		ID_LOADING_SCREEN =  PushClassLink(typeof(LOADING_SCREEN));

		// From here to ID_FX_RUNNER_STAND, field names and type names differ. ID_BLADE_ATTACKING
		// holds the link for FX_BLADE_ATTACK, ID_BLADE_STANDING the one for FX_BLADE_IDLE, and
		// ID_SOLDIER_STANDING the one for FX_SOLDIER_IDLE. Search by type name as well as field
		// name when tracing one.
		ID_BLADE_RUN = PushClassLink(typeof(FX_BLADE_RUN));

		ID_BLADE_ATTACKING = PushClassLink(typeof(FX_BLADE_ATTACK));

		ID_BLADE_STANDING = PushClassLink(typeof(FX_BLADE_IDLE));

		ID_FX_BLADE_HIT = PushClassLink(typeof(FX_BLADE_HIT));

		ID_FX_BLADE_DIE = PushClassLink(typeof(FX_BLADE_DIE));

		ID_SOLDIER_RUN = PushClassLink(typeof(FX_SOLDIER_RUN));

		ID_SOLDIER_STANDING = PushClassLink(typeof(FX_SOLDIER_IDLE));

		ID_FX_SOLDIER_HIT = PushClassLink(typeof(FX_SOLDIER_HIT));

		ID_FX_SOLDIER_DIE = PushClassLink(typeof(FX_SOLDIER_DIE));

		ID_RUNNER_RUN = PushClassLink(typeof(FX_RUNNER_RUN));

		ID_FX_RUNNER_HIT = PushClassLink(typeof(FX_RUNNER_HIT));

		ID_FX_RUNNER_DIE = PushClassLink(typeof(FX_RUNNER_DIE));

		ID_FX_RUNNER_STAND = PushClassLink(typeof(FX_RUNNER_STAND));

		ID_ROCKET_RUNNERENEMY01_DIE =  PushClassLink(typeof(ROCKET_RUNNERENEMY01_DIE));

		ID_ROCKET_RUNNERENEMY01_HIT =  PushClassLink(typeof(ROCKET_RUNNERENEMY01_HIT));

		ID_ROCKET_RUNNERENEMY01_IDLE =  PushClassLink(typeof(ROCKET_RUNNERENEMY01_IDLE));

		ID_ROCKET_RUNNERENEMY01_RUN_SHOOT =  PushClassLink(typeof(ROCKET_RUNNERENEMY01_RUN_SHOOT));

		ID_FLAMMERENEMY01_ATTACK =  PushClassLink(typeof(FLAMMERENEMY01_ATTACK));

		ID_FLAMMERENEMY01_DIE =  PushClassLink(typeof(FLAMMERENEMY01_DIE));

		ID_FLAMMERENEMY01_HIT =  PushClassLink(typeof(FLAMMERENEMY01_HIT));

		ID_FLAMMERENEMY01_IDLE =  PushClassLink(typeof(FLAMMERENEMY01_IDLE));

		ID_FLAMMERENEMY01_RUNSHOOT =  PushClassLink(typeof(FLAMMERENEMY01_RUNSHOOT));

		// The two shield movement fields drop the FX_ prefix that their linked types
		// FX_SHIELD_WALK and FX_SHIELD_STANDING carry.
		ID_SHIELD_WALK =  PushClassLink(typeof(FX_SHIELD_WALK));

		ID_SHIELD_STANDING =  PushClassLink(typeof(FX_SHIELD_STANDING));

		ID_FX_SHIELD_SHOOT =  PushClassLink(typeof(FX_SHIELD_SHOOT));

		ID_FX_SHIELD_HITFLASH =  PushClassLink(typeof(FX_SHIELD_HITFLASH));

		ID_FX_SHIELD_DIE =  PushClassLink(typeof(FX_SHIELD_DIE));

		ID_FX_SHIELD_PUSHED =  PushClassLink(typeof(FX_SHIELD_PUSHED));

		ID_FX_HAMMER_RUN =  PushClassLink(typeof(FX_HAMMER_RUN));

		ID_FX_HAMMER_HIT =  PushClassLink(typeof(FX_HAMMER_HIT));

		ID_FX_HAMMER_DIE =  PushClassLink(typeof(FX_HAMMER_DIE));

		ID_FX_HAMMER_ATTACK =  PushClassLink(typeof(FX_HAMMER_ATTACK));

		ID_FX_HAMMER_STAND =  PushClassLink(typeof(FX_HAMMER_STAND));

		ID_FX_SHIELD_BOSS_WALK =  PushClassLink(typeof(FX_SHIELD_BOSS_WALK));

		ID_FX_SHIELD_BOSS_SHOOT =  PushClassLink(typeof(FX_SHIELD_BOSS_SHOOT));

		ID_FX_SHIELD_BOSS_HIT =  PushClassLink(typeof(FX_SHIELD_BOSS_HIT));

		ID_FX_SHIELD_BOSS_DIE =  PushClassLink(typeof(FX_SHIELD_BOSS_DIE));

		ID_FX_SHIELD_BOSS_STANDING =  PushClassLink(typeof(FX_SHIELD_BOSS_STANDING));

		ID_FX_SHIELD_BOSS_PUSHED =  PushClassLink(typeof(FX_SHIELD_BOSS_PUSHED));

		ID_KAMIKAZE_RUNNERENEMY01_DIE =  PushClassLink(typeof(KAMIKAZE_RUNNERENEMY01_DIE));

		ID_KAMIKAZE_RUNNERENEMY01_HIT =  PushClassLink(typeof(KAMIKAZE_RUNNERENEMY01_HIT));

		ID_KAMIKAZE_RUNNERENEMY01_IDLE =  PushClassLink(typeof(KAMIKAZE_RUNNERENEMY01_IDLE));

		ID_KAMIKAZE_RUNNERENEMY01_RUNSHOOT =  PushClassLink(typeof(KAMIKAZE_RUNNERENEMY01_RUNSHOOT));

		ID_FX_SHOOTER_BOSS_STAND =  PushClassLink(typeof(FX_SHOOTER_BOSS_STAND));

		ID_FX_SHOOTER_BOSS_RUN =  PushClassLink(typeof(FX_SHOOTER_BOSS_RUN));

		ID_FX_SHOOTER_BOSS_HIT =  PushClassLink(typeof(FX_SHOOTER_BOSS_HIT));

		ID_FX_SHOOTER_BOSS_DIE =  PushClassLink(typeof(FX_SHOOTER_BOSS_DIE));

		ID_FX_PUFF_ROLL =  PushClassLink(typeof(FX_PUFF_ROLL));

		ID_FX_CRATE =  PushClassLink(typeof(FX_CRATE));

		ID_FX_CASH =  PushClassLink(typeof(FX_CASH));

		ID_FX_CASH2 =  PushClassLink(typeof(FX_CASH2));

		ID_ENEMY_GUN_FLARE01 =  PushClassLink(typeof(ENEMY_GUN_FLARE01));

		ID_ENEMY_BULLET_01 =  PushClassLink(typeof(ENEMY_BULLET_01));

		ID_ENEMY_BULLET_02 =  PushClassLink(typeof(ENEMY_BULLET_02));

		ID_RUNNERENEMY_GUNFLASH =  PushClassLink(typeof(RUNNERENEMY_GUNFLASH));

		ID_FX_BULLETIMPACT_GROUND =  PushClassLink(typeof(FX_BULLETIMPACT_GROUND));

		ID_FX_KNIFE =  PushClassLink(typeof(FX_KNIFE));

		ID_FX_KNIFE_END =  PushClassLink(typeof(FX_KNIFE_END));

		ID_FX_HAMMER =  PushClassLink(typeof(FX_HAMMER));

		ID_FX_HAMMER_END =  PushClassLink(typeof(FX_HAMMER_END));

		ID_FX_AMMO =  PushClassLink(typeof(FX_AMMO));

		ID_FX_AMMO_SHOOT =  PushClassLink(typeof(FX_AMMO_SHOOT));

		ID_FX_HEAL =  PushClassLink(typeof(FX_HEAL));

		ID_FX_ROCKET =  PushClassLink(typeof(FX_ROCKET));

		ID_FX_ROCKET_SMOKE =  PushClassLink(typeof(FX_ROCKET_SMOKE));

		ID_FX_GRENADE_EXPLOSION =  PushClassLink(typeof(FX_GRENADE_EXPLOSION));

		ID_FX_ROCKET_EXPLOSION =  PushClassLink(typeof(FX_ROCKET_EXPLOSION));

		// The enemy death, blood, blood particle and gore effect types are registered back to
		// back. Each field takes the result of its own call.
		ID_FX_ENEMY_DIE1 =  PushClassLink(typeof(FX_ENEMY_DIE1));
		ID_FX_BLOOD01 =  PushClassLink(typeof(FX_BLOOD01));
		ID_FX_BLOOD02 =  PushClassLink(typeof(FX_BLOOD02));
		ID_FX_BLOOD03 =  PushClassLink(typeof(FX_BLOOD03));

		ID_FX_BLOODPARTICLE_1 =  PushClassLink(typeof(FX_BLOODPARTICLE_1));

		ID_FX_BLOODPARTICLE_2 =  PushClassLink(typeof(FX_BLOODPARTICLE_2));

		ID_FX_BLOODPARTICLE_3 =  PushClassLink(typeof(FX_BLOODPARTICLE_3));

		ID_FX_BLOODPARTICLE_4 =  PushClassLink(typeof(FX_BLOODPARTICLE_4));

		ID_FX_GORE_BODY01 = PushClassLink(typeof(FX_GORE_BODY01));
		ID_FX_GORE_ARM01 = PushClassLink(typeof(FX_GORE_ARM01));
		ID_FX_GORE_FEET01 = PushClassLink(typeof(FX_GORE_FEET01));
		ID_FX_GORE_HEAD01 = PushClassLink(typeof(FX_GORE_HEAD01));
		ID_FX_GORE_RANDOM01 = PushClassLink(typeof(FX_GORE_RANDOM01));
		ID_FX_GORE_SHOULDER01 = PushClassLink(typeof(FX_GORE_SHOULDER01));

		ID_FX_CROSSHAIR =  PushClassLink(typeof(FX_CROSSHAIR));

		ID_FX_EXPLOSION_KAMIKAZE =  PushClassLink(typeof(FX_EXPLOSION_KAMIKAZE));

		ID_FX_EXPLOSION_KAMIKAZE_BURST =  PushClassLink(typeof(FX_EXPLOSION_KAMIKAZE_BURST));

		ID_FX_EXPLOSION =  PushClassLink(typeof(FX_EXPLOSION));

		// The hero action types, from the three specials through rolling, are registered after all
		// the effect types.
		ID_HERO_SPECIAL01 =  PushClassLink(typeof(HERO_SPECIAL01));

		ID_HERO_SPECIAL02 =  PushClassLink(typeof(HERO_SPECIAL02));

		ID_HERO_SPECIAL03 =  PushClassLink(typeof(HERO_SPECIAL03));

		ID_HERO_CROUCH = PushClassLink(typeof(HERO_CROUCH));

		ID_HERO_CROUCH_UP = PushClassLink(typeof(HERO_CROUCH_UP));

		ID_HERO_CROUCH_IDLE = PushClassLink(typeof(HERO_CROUCH_IDLE));

		ID_HERO_DIE = PushClassLink(typeof(HERO_DIE));

		ID_HERO_SHOOTING = PushClassLink(typeof(HERO_SHOOTING));

		ID_HERO_ROLLING = PushClassLink(typeof(HERO_ROLLING));

		ID_ENEMYHPBAR =  PushClassLink(typeof(ENEMYHPBAR));

		// These two linked types carry an ID_ prefix in their own names, so their fields read
		// ID_ID_. The two shield registrations after them use the usual single prefix.
		ID_ID_NEW_SHIELD_ATTACK = PushClassLink(typeof(ID_NEW_SHIELD_ATTACK));

		ID_ID_SHIELD_PREATTACK = PushClassLink(typeof(ID_SHIELD_PREATTACK));

		ID_SHIELD_POST_ATTACK = PushClassLink(typeof(SHIELD_POST_ATTACK));

		ID_SHIELD_ENEMY_SHOOT_SPLIT = PushClassLink(typeof(SHIELD_ENEMY_SHOOT_SPLIT));




		// The name lists are filled only after every PushClassLink call. GetAnimationAssetGroup
		// compares their strings with AnimationAsset.className, so an entry matters only if it
		// equals the className an asset reports. An asset whose name is absent falls through to
		// the later checks.
		ENEMYDIE_GROUP_ASSET.push("ENEMYDIE_GUN");

		ENEMYDIE_GROUP_ASSET.push("ENEMYDIE_AVANTBRAS");

		ENEMYDIE_GROUP_ASSET.push("ENEMYDIE_BRAS");

		ENEMYDIE_GROUP_ASSET.push("ENEMYDIE_CASQUE");

		ENEMYDIE_GROUP_ASSET.push("ENEMYDIE_CORPS");

		ENEMYDIE_GROUP_ASSET.push("ENEMYDIE_CUISSE");

		ENEMYDIE_GROUP_ASSET.push("ENEMYDIE_EPAULE");

		ENEMYDIE_GROUP_ASSET.push("ENEMYDIE_JAMBE");

		ENEMYDIE_GROUP_ASSET.push("ENEMYDIE_MAIN");

		ENEMYDIE_GROUP_ASSET.push("ENEMYDIE_MAIN2");

		ENEMYDIE_GROUP_ASSET.push("ENEMYDIE_PIED");

		ENEMYDIE_GROUP_ASSET.push("ENEMYDIE_SAC");




		// Hero armour names. This list and the hero lists after it each hold names that equal the
		// text of a HERO_ ID field. GetAnimationAssetGroup consults none of them, so hero names
		// reach the base grouping.
		ARMOR_GROUP_ASSET.push("HERO_FEET_01");
		ARMOR_GROUP_ASSET.push("HERO_FEET_02");
		ARMOR_GROUP_ASSET.push("HERO_LEG_01");
		ARMOR_GROUP_ASSET.push("HERO_LEG_02");
		ARMOR_GROUP_ASSET.push("HERO_ARM01_TYPE");
		ARMOR_GROUP_ASSET.push("HERO_BODY");
		ARMOR_GROUP_ASSET.push("HERO_HAND02_TYPE");
		ARMOR_GROUP_ASSET.push("HERO_HAND_TYPE");
		ARMOR_GROUP_ASSET.push("HERO_HEAD");
		ARMOR_GROUP_ASSET.push("HERO_LEG_02_TYPE");
		ARMOR_GROUP_ASSET.push("HERO_SHOULDER01");



		BACKPACK_GROUP_ASSET.push("HERO_BACKPACK");



		GUN_GROUP_ASSET.push("HERO_GUNTYPE");



		GUN_CANON_GROUP_ASSET.push("HERO_GUN_CANON");



		GUN_BODY_GROUP_ASSET.push("HERO_GUN_BODY");



		GUN_MAGS_GROUP_ASSET.push("HERO_GUN_MAG");


		// The four hero aim names go into GUNANIM_GROUP_ASSET, which has the same role name as the
		// enemy list but is a separate private list.
		GUNANIM_GROUP_ASSET.push("HERO_ARM01_VISE");
		GUNANIM_GROUP_ASSET.push("HERO_GUN_VISE");
		GUNANIM_GROUP_ASSET.push("HERO_HAND02_VISE");
		GUNANIM_GROUP_ASSET.push("HERO_HAND01_VISE");

		TORSO_GROUP_ASSET.push("HERO_TORSO_VISE");

		// Enemy gun names. RUNNERENEMY_GUNTYPE is pushed here and again into
		// ENEMY_GUNANIM_GROUP_ASSET below. GetAnimationAssetGroup tests this list before the gun
		// animation list, so that name maps to EnemyGunnerView.GUN_ASSET.
		ENEMY_GUN_GROUP_ASSET.push("ROCKET_RUNNERENEMY_GUNTYPE");

		ENEMY_GUN_GROUP_ASSET.push("SOLDIERENEMY_GUNTYPE");

		ENEMY_GUN_GROUP_ASSET.push("RUNNERENEMY_GUNTYPE"); 

		ENEMY_GUN_GROUP_ASSET.push("SHIELD_ENEMY_GUN_VISE");

		ENEMY_GUN_GROUP_ASSET.push("BOSS02_ENEMY_GUN_VISE");

		ENEMY_GUN_GROUP_ASSET.push("NEW_SOLDIERENEMY_GUNTYPE");

		ENEMY_GUN_GROUP_ASSET.push("BOSS01ENEMY_GUNTYPE");

		// The torso list also takes BOSS02_SHIELDARMROTATION and SHIELD_ARMROTATION. Those two
		// names therefore map to EnemyGunnerView.TORSO_ASSET, not to the EnemyShieldView group
		// that SHIELD_MOVE gets.
		ENEMY_TORSO_GROUP_ASSET.push("ROCKET_RUNNERENEMY_TORSO_VISE");

		ENEMY_TORSO_GROUP_ASSET.push("FLAMMERENEMY_TORSO_VISE");

		ENEMY_TORSO_GROUP_ASSET.push("BOSS02_SHIELDARMROTATION");

		ENEMY_TORSO_GROUP_ASSET.push("SHIELD_ARMROTATION");

		ENEMY_TORSO_GROUP_ASSET.push("SOLDIERENEMY_TORSO_VISE");

		ENEMY_TORSO_GROUP_ASSET.push("RUNNERENEMY_TORSO_VISE");

		ENEMY_TORSO_GROUP_ASSET.push("BOSS01ENEMY_TORSO_VISE");

		ENEMY_TORSO_GROUP_ASSET.push("NEW_SOLDIERENEMY_TORSO_VISE");



		// Hand, arm and gun aim names for each enemy kind. The moving shield arm names
		// SHIELD_ARMMOVING and BOSS_SHIELD_MOVINGARM are also here, so they take GUNANIM_ASSET.
		// The separate name BOSS02_SHIELDMOOVINGARM is in no list and is caught by a literal
		// comparison in GetAnimationAssetGroup.
		ENEMY_GUNANIM_GROUP_ASSET.push("ROCKET_RUNNERENEMY_HAND02_VISE");

		ENEMY_GUNANIM_GROUP_ASSET.push("ROCKET_RUNNERENEMY_HAND01_VISE");

		ENEMY_GUNANIM_GROUP_ASSET.push("ROCKET_RUNNERENEMY_GUN_VISE");

		ENEMY_GUNANIM_GROUP_ASSET.push("RUNNERENEMY_GUN_VISE");

		ENEMY_GUNANIM_GROUP_ASSET.push("SOLDIERENEMY_GUN_VISE");

		ENEMY_GUNANIM_GROUP_ASSET.push("SOLDIERENEMY_HAND01_VISE");

		ENEMY_GUNANIM_GROUP_ASSET.push("ENEMY_HAND02_VISE");

		ENEMY_GUNANIM_GROUP_ASSET.push("SOLDIERENEMY_ARM01_VISE");

		ENEMY_GUNANIM_GROUP_ASSET.push("RUNNERENEMY_GUNTYPE");

		ENEMY_GUNANIM_GROUP_ASSET.push("RUNNERENEMY_HAND02_VISE");

		ENEMY_GUNANIM_GROUP_ASSET.push("RUNNERENEMY_ARM01_VISE");

		ENEMY_GUNANIM_GROUP_ASSET.push("RUNNERENEMY_HAND01_VISE");

		ENEMY_GUNANIM_GROUP_ASSET.push("BOSS01ENEMY_GUN_VISE");

		ENEMY_GUNANIM_GROUP_ASSET.push("BOSS01ENEMY_ARM01_VISE");

		ENEMY_GUNANIM_GROUP_ASSET.push("BOSS01ENEMY_HAND01_VISE");

		ENEMY_GUNANIM_GROUP_ASSET.push("BOSS01ENEMY_HAND02_01_VISE");

		ENEMY_GUNANIM_GROUP_ASSET.push("SHIELD_ARMMOVING");

		ENEMY_GUNANIM_GROUP_ASSET.push("BOSS_SHIELD_MOVINGARM");

		ENEMY_GUNANIM_GROUP_ASSET.push("NEW_SOLDIERENEMY_GUN_VISE");

		ENEMY_GUNANIM_GROUP_ASSET.push("NEW_SOLDIERENEMY_HAND01_VISE");

		ENEMY_GUNANIM_GROUP_ASSET.push("NEW_SOLDIERENEMY_ARM01_VISE");

		ENEMY_GUNANIM_GROUP_ASSET.push("NEW_ENEMY_HAND02_VISE");




	}
	/// <summary>
	/// Picks a group for an asset from its className. The four enemy lists are tested in the order
	/// die, gun, torso, gun animation. Then two literal names map to the shield group, and any
	/// other name goes to the base implementation. The first match wins, so a name held by two
	/// lists takes the group of the earlier one. The parameter must not be null, since reading
	/// className on a null reference throws NullReferenceException. Before the constructor has run,
	/// the lists lack their entries and every name reaches the later checks.
	/// </summary>
	public override int GetAnimationAssetGroup(AnimationAsset a)
	{

		// For example, ENEMYDIE_CASQUE is found here and returns DIEANIM_ASSET before any other
		// list is consulted.
		if(ENEMYDIE_GROUP_ASSET.Contains(a.className))
		{
			return EnemyGunnerView.DIEANIM_ASSET;
		}
		else
		if (ENEMY_GUN_GROUP_ASSET.Contains(a.className))
		{
			// Reached only for names not in the die list; for example, BOSS01ENEMY_GUNTYPE returns
			// GUN_ASSET here.
			return EnemyGunnerView.GUN_ASSET;
		}
		else
		if (ENEMY_TORSO_GROUP_ASSET.Contains(a.className))
		{
			// For example, FLAMMERENEMY_TORSO_VISE, found in no earlier list, returns TORSO_ASSET.
			return EnemyGunnerView.TORSO_ASSET;
		}
		else
		if (ENEMY_GUNANIM_GROUP_ASSET.Contains(a.className))
		{
			// Only names absent from the three earlier lists get here. RUNNERENEMY_GUNTYPE,
			// although pushed into this list, has already returned GUN_ASSET.
			return EnemyGunnerView.GUNANIM_ASSET;
		}
		else
		if ( a.className == "SHIELD_MOVE" )
		{
			// String equality with == in C# compares the text ordinally and case-sensitively, so
			// only the exact text SHIELD_MOVE selects EnemyShieldView.SHIELD_ASSET at this point.
			return EnemyShieldView.SHIELD_ASSET;
		}
		else
		if ( a.className == "BOSS02_SHIELDMOOVINGARM" )
		{
			// BOSS02_SHIELDMOOVINGARM gets the same shield group as SHIELD_MOVE. It is in no list,
			// so this literal test is its only route to SHIELD_ASSET.
			return EnemyShieldView.SHIELD_ASSET;
		}

		// Every className not matched above is grouped by the base implementation. This includes
		// all the hero names pushed into ARMOR_GROUP_ASSET and the other hero lists.
		return base.GetAnimationAssetGroup(a);
	}


	/// <summary>
	/// Returns the object recorded by the constructor, or null if none has been constructed. It
	/// never creates a factory itself, so something must call the constructor before any lookup
	/// through this method.
	/// </summary>
	public static SK_AnimationFactory getInstance(){
		return _instance;
	}
}
