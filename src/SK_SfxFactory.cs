/// <summary>
/// Registers each sound effect and music class with the base factory and keeps the integer ID
/// returned for each in a public static field, so other code can play sounds by ID. The constructor
/// must run before any of those IDs or the static helpers are used; until then every ID field holds
/// 0 and getInstance returns null. The helpers pick a variant by adding a random offset to a base
/// ID, play it through the Jukebox singleton, and cap some effects at one per frame through a
/// MetaSound2D. The in-game music helper remembers the last track it picked so that two calls in a
/// row choose different tracks.
/// </summary>
[System.Serializable]
public class SK_SfxFactory : SfxFactory
{
	[System.NonSerialized]
	private static SK_SfxFactory _instance;
	[System.NonSerialized]
	public static int ID_SFX_MENU_STEAM;
	[System.NonSerialized]
	public static int ID_SFX_UI_CLIC;
	[System.NonSerialized]
	public static int ID_SFX_BUY;
	[System.NonSerialized]
	public static int ID_SFX_GRENADE_EXPLOSION;
	[System.NonSerialized]
	public static int ID_SFX_HAMMER_IMPACT;
	[System.NonSerialized]
	public static int ID_SFX_HEALING;
	[System.NonSerialized]
	public static int ID_SFX_HERO_GUN;
	[System.NonSerialized]
	public static int ID_SFX_ENEMY_RUNNER_GUN;
	[System.NonSerialized]
	public static int ID_SFX_ENEMY_SHIELD_GUN;
	[System.NonSerialized]
	public static int ID_SFX_SOLDIER_GUN;
	[System.NonSerialized]
	public static int ID_SFX_EMP;
	[System.NonSerialized]
	public static int ID_SFX_EXPLOSON_BIG;
	[System.NonSerialized]
	public static int ID_MUSIC_UI;
	[System.NonSerialized]
	public static int ID_MUSIC_BOSS;
	[System.NonSerialized]
	public static int ID_MUSIC_INGAME1;
	[System.NonSerialized]
	public static int ID_MUSIC_INGAME2;
	[System.NonSerialized]
	public static int ID_MUSIC_INGAME3;
	[System.NonSerialized]
	public static int ID_MUSIC_LASTBOSS;
	[System.NonSerialized]
	public static int ID_SFX_ENEMY_HIT;
	[System.NonSerialized]
	public static int ID_SFX_HERO_DIE;
	[System.NonSerialized]
	public static int ID_SFX_STINGER;
	[System.NonSerialized]
	public static int ID_SFX_THROW3;
	[System.NonSerialized]
	public static int ID_SFX_THROW1;
	[System.NonSerialized]
	public static int ID_SFX_THROW2;
	[System.NonSerialized]
	public static int ID_SFX_BEEP;
	[System.NonSerialized]
	public static int ID_SFX_FLAMER_START;
	[System.NonSerialized]
	public static int ID_SFX_FLAMER_LOOP;
	[System.NonSerialized]
	public static int ID_SFX_NOOOO;
	[System.NonSerialized]
	public static int ID_SFX_ROCKET_LAUNCHER2;
	[System.NonSerialized]
	public static int ID_SFX_ROCKET_LAUNCHER;
	[System.NonSerialized]
	public static int ID_SFX_UI_ITEM_UPGRADE;
	[System.NonSerialized]
	public static int ID_SFX_EQUIP;
	[System.NonSerialized]
	public static int ID_SFX_UI_BUY_ITEM;
	[System.NonSerialized]
	public static int ID_SFX_FLESH_4;
	[System.NonSerialized]
	public static int ID_SFX_FLESH_5;
	[System.NonSerialized]
	public static int ID_SFX_FLESH_1;
	[System.NonSerialized]
	public static int ID_SFX_FLESH_2;
	[System.NonSerialized]
	public static int ID_SFX_FLESH_3;
	[System.NonSerialized]
	public static int ID_SFX_LVLPROGRESS;
	[System.NonSerialized]
	public static int ID_SFX_MALE_DIE5;
	[System.NonSerialized]
	public static int ID_SFX_MALE_DIE6;
	[System.NonSerialized]
	public static int ID_SFX_MALE_DIE7;
	[System.NonSerialized]
	public static int ID_SFX_MALE_DIE1;
	[System.NonSerialized]
	public static int ID_SFX_MALE_DIE2;
	[System.NonSerialized]
	public static int ID_SFX_MALE_DIE3;
	[System.NonSerialized]
	public static int ID_SFX_MALE_DIE4;
	[System.NonSerialized]
	public static int ID_SFX_TALK_3;
	[System.NonSerialized]
	public static int ID_SFX_TALK_4;
	[System.NonSerialized]
	public static int ID_SFX_TALK_1;
	[System.NonSerialized]
	public static int ID_SFX_TALK_2;
	[System.NonSerialized]
	public static int ID_SFX_TALK_5;
	public SK_SfxFactory()
	{
		if (_instance != null)
		{
			new Error("instance already created");
		}
		// The instance is stored before any class is registered, so getInstance returns this
		// object even while the registrations below are still running.
		_instance = this;
		ID_SFX_ENEMY_HIT = base.PushClassLink(typeof(SFX_ENEMY_HIT));
		ID_SFX_HERO_DIE = base.PushClassLink(typeof(SFX_HERO_DIE));
		ID_SFX_MENU_STEAM = base.PushClassLink(typeof(SFX_MENU_STEAM));
		ID_SFX_UI_CLIC = base.PushClassLink(typeof(SFX_UI_CLIC));
		ID_SFX_BUY = base.PushClassLink(typeof(SFX_BUY));
		ID_SFX_GRENADE_EXPLOSION = base.PushClassLink(typeof(SFX_GRENADE_EXPLOSION));
		ID_SFX_HAMMER_IMPACT = base.PushClassLink(typeof(SFX_HAMMER_IMPACT));
		ID_SFX_HEALING = base.PushClassLink(typeof(SFX_HEALING));
		ID_SFX_HERO_GUN = base.PushClassLink(typeof(SFX_HERO_GUN));
		ID_SFX_ENEMY_RUNNER_GUN = base.PushClassLink(typeof(SFX_ENEMY_RUNNER_GUN));
		ID_SFX_ENEMY_SHIELD_GUN = base.PushClassLink(typeof(SFX_ENEMY_SHIELD_GUN));
		ID_SFX_SOLDIER_GUN = base.PushClassLink(typeof(SFX_SOLDIER_GUN));
		ID_SFX_EMP = base.PushClassLink(typeof(SFX_EMP));
		ID_SFX_EXPLOSON_BIG = base.PushClassLink(typeof(SFX_EXPLOSON_BIG));
		ID_SFX_STINGER = base.PushClassLink(typeof(SFX_STINGER));
		// The random helpers add offsets to one base ID, so the registrations for each group must
		// stay together in this order. If PushClassLink numbers links in call order, THROW1,
		// THROW2 and THROW3 get consecutive IDs.
		ID_SFX_THROW1 = base.PushClassLink(typeof(SFX_THROW1));
		ID_SFX_THROW2 = base.PushClassLink(typeof(SFX_THROW2));
		ID_SFX_THROW3 = base.PushClassLink(typeof(SFX_THROW3));
		ID_SFX_BEEP = base.PushClassLink(typeof(SFX_BEEP));
		ID_SFX_FLAMER_START = base.PushClassLink(typeof(SFX_FLAMER_START));
		ID_SFX_FLAMER_LOOP = base.PushClassLink(typeof(SFX_FLAMER_LOOP));
		ID_SFX_NOOOO = base.PushClassLink(typeof(SFX_NOOOO));
		ID_SFX_ROCKET_LAUNCHER = base.PushClassLink(typeof(SFX_ROCKET_LAUNCHER));
		ID_SFX_ROCKET_LAUNCHER2 = base.PushClassLink(typeof(SFX_ROCKET_LAUNCHER2));
		ID_MUSIC_UI = base.PushClassLink(typeof(MUSIC_UI));
		ID_MUSIC_BOSS = base.PushClassLink(typeof(MUSIC_BOSS));
		ID_MUSIC_INGAME1 = base.PushClassLink(typeof(MUSIC_INGAME1));
		ID_MUSIC_INGAME2 = base.PushClassLink(typeof(MUSIC_INGAME2));
		ID_MUSIC_INGAME3 = base.PushClassLink(typeof(MUSIC_INGAME3));
		ID_MUSIC_LASTBOSS = base.PushClassLink(typeof(MUSIC_LASTBOSS));
        ID_SFX_UI_ITEM_UPGRADE = base.PushClassLink(typeof(SFX_UI_ITEM_UPGRADE));
		ID_SFX_EQUIP = base.PushClassLink(typeof(SFX_EQUIP));
		ID_SFX_UI_BUY_ITEM = base.PushClassLink(typeof(SFX_UI_BUY_ITEM));
		ID_SFX_FLESH_1 = base.PushClassLink(typeof(SFX_FLESH_1));
		ID_SFX_FLESH_2 = base.PushClassLink(typeof(SFX_FLESH_2));
		ID_SFX_FLESH_3 = base.PushClassLink(typeof(SFX_FLESH_3));
		ID_SFX_FLESH_4 = base.PushClassLink(typeof(SFX_FLESH_4));
		ID_SFX_FLESH_5 = base.PushClassLink(typeof(SFX_FLESH_5));
		ID_SFX_LVLPROGRESS = base.PushClassLink(typeof(SFX_LVLPROGRESS));
		// If IDs follow call order, an offset from ID_SFX_MALE_DIE1 steps through the order of
		// these registration lines, not through the digits in the names. Offsets 0 to 3 would land
		// on DIE1, DIE2, DIE5 and DIE7, and offsets 0 to 2 from DIE3 would land on DIE3, DIE4 and
		// DIE6.
		ID_SFX_MALE_DIE1 = base.PushClassLink(typeof(SFX_MALE_DIE1));
		ID_SFX_MALE_DIE2 = base.PushClassLink(typeof(SFX_MALE_DIE2));
		ID_SFX_MALE_DIE5 = base.PushClassLink(typeof(SFX_MALE_DIE5));
		ID_SFX_MALE_DIE7 = base.PushClassLink(typeof(SFX_MALE_DIE7));
		ID_SFX_MALE_DIE3 = base.PushClassLink(typeof(SFX_MALE_DIE3));
		ID_SFX_MALE_DIE4 = base.PushClassLink(typeof(SFX_MALE_DIE4));
		ID_SFX_MALE_DIE6 = base.PushClassLink(typeof(SFX_MALE_DIE6));
		ID_SFX_TALK_3 = base.PushClassLink(typeof(SFX_TALK_3));
		ID_SFX_TALK_4 = base.PushClassLink(typeof(SFX_TALK_4));
		ID_SFX_TALK_1 = base.PushClassLink(typeof(SFX_TALK_1));
		ID_SFX_TALK_2 = base.PushClassLink(typeof(SFX_TALK_2));
		ID_SFX_TALK_5 = base.PushClassLink(typeof(SFX_TALK_5));
	}

	[System.NonSerialized]
	private static int _lastMusicPlayed = -1;
	/// <summary>
	/// Overrides the base factory's confirm sound so that it plays the UI click effect.
	/// </summary>
	public override int uiOkSoundId
	{
		get
		{
			return ID_SFX_UI_CLIC;
		}
	}
	public static void PlayRandomThrow()
	{
		// The int cast truncates the scaled random value, so a random value of 0.7 gives 2.1,
		// which becomes offset 2 and plays THROW3's slot.
		int offset = (int)(Math.random() * 3);
		Jukebox.getinstance().PlaySound(ID_SFX_THROW1 + offset);
	}
	
	public static void PlayRandomEnemyDie()
	{
		// Only the flesh variant is played, and it goes through the one-per-frame cap.
		PlayRandomEnemyFleshDie();
	}
	public static void PlayRandomEnemyFleshDie()
	{
		// Always plays ID_SFX_FLESH_2. When many enemies die in the same frame, the cap keeps them
		// from stacking copies of the sound.
		PlaySoundLimitedToOnePerFrame(ID_SFX_FLESH_2);
	}
	public static void PlayRandomEnemyScreamDie()
	{
	    // Scales by 4 to give offsets 0 to 3 from the DIE1 slot.
	    int offset = (int)(Math.random() * 4);
        PlaySoundLimitedToOnePerFrame(ID_SFX_MALE_DIE1 + offset);   
	}
	public static void PlayRandomEnemyScreamBigDie()
	{
	    // Scales by 3 to give offsets 0 to 2 from the DIE3 slot.
	    int offset = (int)(Math.random() * 3);
        PlaySoundLimitedToOnePerFrame(ID_SFX_MALE_DIE3 + offset);   
	}
	
	public static void PlayRandomRocketThrow()
	{
		// Offset 0 or 1 selects between the two rocket launcher registrations.
		int offset = (int)(Math.random() * 2);
		Jukebox.getinstance().PlaySound(ID_SFX_ROCKET_LAUNCHER + offset);
	}
	public static Sound2D PlaySoundLimitedToOnePerFrame(int idSfx)
	{
		// A fresh MetaSound2D is created for each call so that the per-frame limit can be set on
		// it before the sound is played.
		MetaSound2D ms = MetaManager.getinstance().CreateMetaSound2D(idSfx);
		ms.limitToAddPerFrame = 1;
		Sound2D sound = Jukebox.getinstance().PlaySoundFromMeta(ms);
		// A null result means nothing was played. The meta object is then destroyed here, because
		// no Sound2D holds it, and the caller receives null.
		if (sound == null)
		{
			MetaManager.getinstance().DestroyMetaData(ms);
		}
		return sound;
	}
	public static void FadeToMusicIngameRandom()
	{
		// The truncated sum gives ID_MUSIC_INGAME1 plus 0, 1 or 2. For example, 0.5 × 3 = 1.5 adds
		// 1.
		int musicId = (int)(ID_MUSIC_INGAME1 + Math.random() * 3);
		// The loop rerolls only while the pick equals the previous track. It can be entered only
		// when _lastMusicPlayed holds one of the three in-game IDs.
		while (musicId == _lastMusicPlayed)
		{
			musicId = (int)(ID_MUSIC_INGAME1 + Math.random() * 3);
		}
		Jukebox.getinstance().FadeToMusic(musicId, 72, true);
		// The choice is recorded after the fade starts, so the next call avoids this track.
		_lastMusicPlayed = musicId;
	}
	/// <summary>
	/// Returns null until the constructor has run once.
	/// </summary>
	public static SK_SfxFactory getInstance()
	{
		return _instance;
	}
}
