/// <summary>
/// Gives each class a parameterless constructor that loads its content from one meta display
/// object: it asks the SymbolManager singleton for the object at a (group, index) pair and passes
/// the result to LoadFromMeta, which the class inherits from its base. Group 4 uses indices 301
/// through 371 in declaration order. Groups 5, 6 and 7 each appear once, and group 8 runs from 139
/// to 169. Classes up to index 149 of group 8 extend FlashAnimation; from 150 on they extend
/// ButtonSelect, and the same loading call feeds that other base. No class here declares a field,
/// so all state comes from the base classes.
/// </summary>
[System.Serializable]
public class HERO_SPECIAL02 : FlashAnimation
{
	public HERO_SPECIAL02()
	{
		// The pair (4, 301) opens group 4, and each later class in this group asks for the next
		// index. A class inserted here needs an index no other class passes, or two types would
		// request the same entry with nothing at compile time to flag it.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 301));
	}
}

[System.Serializable]
public class HERO_SPECIAL03 : FlashAnimation
{
	public HERO_SPECIAL03()
	{
		// getInstance() is called anew in every constructor rather than cached, so each
		// construction goes through the singleton accessor at the moment the object is created.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 302));
	}
}

/// <summary>
/// Each class carries System.Serializable, which marks the type for serialization; since these
/// classes declare no fields, anything serialized comes from members of the base class.
/// </summary>
[System.Serializable]
public class HERO_TORSO_VISE : FlashAnimation
{
	public HERO_TORSO_VISE()
	{
		// An exception from the lookup or from LoadFromMeta propagates out of the constructor, so
		// the new expression throws and the caller never receives the instance.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 303));
	}
}

[System.Serializable]
public class ID_NEW_SHIELD_ATTACK : FlashAnimation
{
	public ID_NEW_SHIELD_ATTACK()
	{
		// Index 304 sits between HERO_TORSO_VISE at 303 and ID_SHIELD_PREATTACK at 305. Because
		// the numbers follow declaration order, a skipped or repeated index shows up when reading
		// down the file.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 304));
	}
}

[System.Serializable]
public class ID_SHIELD_PREATTACK : FlashAnimation
{
	public ID_SHIELD_PREATTACK()
	{
		// The entry each class receives depends only on this number and the group, not on the
		// class name. Swapping 304 and 305 between the two shield classes would swap what they
		// load without any other change.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 305));
	}
}

[System.Serializable]
public class KAMIKAZE_RUNNERENEMY01_DIE : FlashAnimation
{
	public KAMIKAZE_RUNNERENEMY01_DIE()
	{
		// KAMIKAZE_RUNNERENEMY01 classes take four consecutive indices, 306 to 309, one per class
		// in this block.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 306));
	}
}

[System.Serializable]
public class KAMIKAZE_RUNNERENEMY01_HIT : FlashAnimation
{
	public KAMIKAZE_RUNNERENEMY01_HIT()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 307));
	}
}

[System.Serializable]
public class KAMIKAZE_RUNNERENEMY01_IDLE : FlashAnimation
{
	public KAMIKAZE_RUNNERENEMY01_IDLE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 308));
	}
}

[System.Serializable]
public class KAMIKAZE_RUNNERENEMY01_RUNSHOOT : FlashAnimation
{
	public KAMIKAZE_RUNNERENEMY01_RUNSHOOT()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 309));
	}
}

[System.Serializable]
public class NEW_SOLDIERENEMY01_DIE : FlashAnimation
{
	public NEW_SOLDIERENEMY01_DIE()
	{
		// The NEW_SOLDIERENEMY01 block continues directly after the kamikaze block, at 310 through
		// 313.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 310));
	}
}

[System.Serializable]
public class NEW_SOLDIERENEMY01_HIT : FlashAnimation
{
	public NEW_SOLDIERENEMY01_HIT()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 311));
	}
}

[System.Serializable]
public class NEW_SOLDIERENEMY01_RUN_SHOOT : FlashAnimation
{
	public NEW_SOLDIERENEMY01_RUN_SHOOT()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 312));
	}
}

[System.Serializable]
public class NEW_SOLDIERENEMY01_STAND_SHOOT : FlashAnimation
{
	public NEW_SOLDIERENEMY01_STAND_SHOOT()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 313));
	}
}

[System.Serializable]
public class ROCKET_RUNNERENEMY01_DIE : FlashAnimation
{
	public ROCKET_RUNNERENEMY01_DIE()
	{
		// The ROCKET_RUNNERENEMY01 block follows the same scheme, at 314 through 317.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 314));
	}
}

[System.Serializable]
public class ROCKET_RUNNERENEMY01_HIT : FlashAnimation
{
	public ROCKET_RUNNERENEMY01_HIT()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 315));
	}
}

[System.Serializable]
public class ROCKET_RUNNERENEMY01_IDLE : FlashAnimation
{
	public ROCKET_RUNNERENEMY01_IDLE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 316));
	}
}

[System.Serializable]
public class ROCKET_RUNNERENEMY01_RUN_SHOOT : FlashAnimation
{
	public ROCKET_RUNNERENEMY01_RUN_SHOOT()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 317));
	}
}

[System.Serializable]
public class RUNNERENEMY_GUNFLASH : FlashAnimation
{
	public RUNNERENEMY_GUNFLASH()
	{
		// Counting from HERO_SPECIAL02 at 301, this is the eighteenth class of group 4, so its
		// index is 301 + 17 = 318.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 318));
	}
}

[System.Serializable]
public class SHADOW : FlashAnimation
{
	public SHADOW()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 319));
	}
}

[System.Serializable]
public class SHIELD_ENEMY_SHOOT_SPLIT : FlashAnimation
{
	public SHIELD_ENEMY_SHOOT_SPLIT()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 320));
	}
}

[System.Serializable]
public class SHIELD_POST_ATTACK : FlashAnimation
{
	public SHIELD_POST_ATTACK()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 321));
	}
}

[System.Serializable]
public class BOSS01ENEMY_ARM01_VISE : FlashAnimation
{
	public BOSS01ENEMY_ARM01_VISE()
	{
		// BOSS01ENEMY classes take 322 to 326, then the BOSS02 classes take 327 to 329.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 322));
	}
}

[System.Serializable]
public class BOSS01ENEMY_GUN_VISE : FlashAnimation
{
	public BOSS01ENEMY_GUN_VISE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 323));
	}
}

[System.Serializable]
public class BOSS01ENEMY_HAND01_VISE : FlashAnimation
{
	public BOSS01ENEMY_HAND01_VISE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 324));
	}
}

[System.Serializable]
public class BOSS01ENEMY_HAND02_01_VISE : FlashAnimation
{
	public BOSS01ENEMY_HAND02_01_VISE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 325));
	}
}

[System.Serializable]
public class BOSS01ENEMY_TORSO_VISE : FlashAnimation
{
	public BOSS01ENEMY_TORSO_VISE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 326));
	}
}

[System.Serializable]
public class BOSS02_ENEMY_GUN_VISE : FlashAnimation
{
	public BOSS02_ENEMY_GUN_VISE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 327));
	}
}

[System.Serializable]
public class BOSS02_SHIELDARMROTATION : FlashAnimation
{
	public BOSS02_SHIELDARMROTATION()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 328));
	}
}

[System.Serializable]
public class BOSS02_SHIELDMOOVINGARM : FlashAnimation
{
	public BOSS02_SHIELDMOOVINGARM()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 329));
	}
}

[System.Serializable]
public class BOSS_SHIELD_MOVINGARM : FlashAnimation
{
	public BOSS_SHIELD_MOVINGARM()
	{
		// BOSS02_SHIELDMOOVINGARM at 329 and BOSS_SHIELD_MOVINGARM at 330 have near-identical
		// names but request different indices, so they are distinct types that load distinct
		// entries. Using one in place of the other changes what is loaded.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 330));
	}
}

[System.Serializable]
public class ENEMYDIE_AVANTBRAS : FlashAnimation
{
	public ENEMYDIE_AVANTBRAS()
	{
		// The ENEMYDIE_ classes take twelve consecutive indices, 331 to 342, in the order they are
		// declared.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 331));
	}
}

[System.Serializable]
public class ENEMYDIE_BRAS : FlashAnimation
{
	public ENEMYDIE_BRAS()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 332));
	}
}

[System.Serializable]
public class ENEMYDIE_CASQUE : FlashAnimation
{
	public ENEMYDIE_CASQUE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 333));
	}
}

[System.Serializable]
public class ENEMYDIE_CORPS : FlashAnimation
{
	public ENEMYDIE_CORPS()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 334));
	}
}

[System.Serializable]
public class ENEMYDIE_CUISSE : FlashAnimation
{
	public ENEMYDIE_CUISSE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 335));
	}
}

[System.Serializable]
public class ENEMYDIE_EPAULE : FlashAnimation
{
	public ENEMYDIE_EPAULE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 336));
	}
}

[System.Serializable]
public class ENEMYDIE_GUN : FlashAnimation
{
	public ENEMYDIE_GUN()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 337));
	}
}

[System.Serializable]
public class ENEMYDIE_JAMBE : FlashAnimation
{
	public ENEMYDIE_JAMBE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 338));
	}
}

[System.Serializable]
public class ENEMYDIE_MAIN : FlashAnimation
{
	public ENEMYDIE_MAIN()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 339));
	}
}

[System.Serializable]
public class ENEMYDIE_MAIN2 : FlashAnimation
{
	public ENEMYDIE_MAIN2()
	{
		// ENEMYDIE_MAIN2 requests 340, one past ENEMYDIE_MAIN; the trailing 2 is part of the class
		// name only and does not enter the lookup.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 340));
	}
}

[System.Serializable]
public class ENEMYDIE_PIED : FlashAnimation
{
	public ENEMYDIE_PIED()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 341));
	}
}

[System.Serializable]
public class ENEMYDIE_SAC : FlashAnimation
{
	public ENEMYDIE_SAC()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 342));
	}
}

[System.Serializable]
public class ENEMY_HAND02_VISE : FlashAnimation
{
	public ENEMY_HAND02_VISE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 343));
	}
}

[System.Serializable]
public class FLAMMERENEMY_TORSO_VISE : FlashAnimation
{
	public FLAMMERENEMY_TORSO_VISE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 344));
	}
}

[System.Serializable]
public class NEW_ENEMY_HAND02_VISE : FlashAnimation
{
	public NEW_ENEMY_HAND02_VISE()
	{
		// NEW_ENEMY_HAND02_VISE at 345 and ENEMY_HAND02_VISE at 343 differ only by a prefix in
		// their names, yet they request separate entries two indices apart.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 345));
	}
}

[System.Serializable]
public class NEW_SOLDIERENEMY_ARM01_VISE : FlashAnimation
{
	public NEW_SOLDIERENEMY_ARM01_VISE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 346));
	}
}

[System.Serializable]
public class NEW_SOLDIERENEMY_GUNTYPE : FlashAnimation
{
	public NEW_SOLDIERENEMY_GUNTYPE()
	{
		// NEW_SOLDIERENEMY_GUNTYPE at 347 and SOLDIERENEMY_GUNTYPE at 368 are unrelated types as
		// far as this code goes; neither derives from the other, and both extend FlashAnimation
		// directly.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 347));
	}
}

[System.Serializable]
public class NEW_SOLDIERENEMY_GUN_VISE : FlashAnimation
{
	public NEW_SOLDIERENEMY_GUN_VISE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 348));
	}
}

[System.Serializable]
public class NEW_SOLDIERENEMY_HAND01_VISE : FlashAnimation
{
	public NEW_SOLDIERENEMY_HAND01_VISE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 349));
	}
}

[System.Serializable]
public class NEW_SOLDIERENEMY_TORSO_VISE : FlashAnimation
{
	public NEW_SOLDIERENEMY_TORSO_VISE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 350));
	}
}

[System.Serializable]
public class ROCKET_RUNNERENEMY_GUNTYPE : FlashAnimation
{
	public ROCKET_RUNNERENEMY_GUNTYPE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 351));
	}
}

[System.Serializable]
public class ROCKET_RUNNERENEMY_GUNTYPE2 : FlashAnimation
{
	public ROCKET_RUNNERENEMY_GUNTYPE2()
	{
		// ROCKET_RUNNERENEMY_GUNTYPE2 at 352 is a separate class, not a subclass of
		// ROCKET_RUNNERENEMY_GUNTYPE at 351. Code that checks for one type with is or a cast will
		// not match the other.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 352));
	}
}

[System.Serializable]
public class ROCKET_RUNNERENEMY_GUN_VISE : FlashAnimation
{
	public ROCKET_RUNNERENEMY_GUN_VISE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 353));
	}
}

[System.Serializable]
public class ROCKET_RUNNERENEMY_HAND01_VISE : FlashAnimation
{
	public ROCKET_RUNNERENEMY_HAND01_VISE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 354));
	}
}

[System.Serializable]
public class ROCKET_RUNNERENEMY_HAND02_VISE : FlashAnimation
{
	public ROCKET_RUNNERENEMY_HAND02_VISE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 355));
	}
}

[System.Serializable]
public class ROCKET_RUNNERENEMY_TORSO_VISE : FlashAnimation
{
	public ROCKET_RUNNERENEMY_TORSO_VISE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 356));
	}
}

[System.Serializable]
public class RUNNERENEMY_ARM01_VISE : FlashAnimation
{
	public RUNNERENEMY_ARM01_VISE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 357));
	}
}

[System.Serializable]
public class RUNNERENEMY_GUNTYPE : FlashAnimation
{
	public RUNNERENEMY_GUNTYPE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 358));
	}
}

[System.Serializable]
public class RUNNERENEMY_GUN_VISE : FlashAnimation
{
	public RUNNERENEMY_GUN_VISE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 359));
	}
}

[System.Serializable]
public class RUNNERENEMY_HAND01_VISE : FlashAnimation
{
	public RUNNERENEMY_HAND01_VISE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 360));
	}
}

[System.Serializable]
public class RUNNERENEMY_HAND02_VISE : FlashAnimation
{
	public RUNNERENEMY_HAND02_VISE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 361));
	}
}

[System.Serializable]
public class RUNNERENEMY_TORSO_VISE : FlashAnimation
{
	public RUNNERENEMY_TORSO_VISE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 362));
	}
}

[System.Serializable]
public class SHIELD_ARMMOVING : FlashAnimation
{
	public SHIELD_ARMMOVING()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 363));
	}
}

[System.Serializable]
public class SHIELD_ARMROTATION : FlashAnimation
{
	public SHIELD_ARMROTATION()
	{
		// SHIELD_ARMROTATION at 364 and BOSS02_SHIELDARMROTATION at 328 request different entries,
		// so renaming either one would not move it onto the other's data.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 364));
	}
}

[System.Serializable]
public class SHIELD_ENEMY_GUN_VISE : FlashAnimation
{
	public SHIELD_ENEMY_GUN_VISE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 365));
	}
}

[System.Serializable]
public class SHIELD_MOVE : FlashAnimation
{
	public SHIELD_MOVE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 366));
	}
}

[System.Serializable]
public class SOLDIERENEMY_ARM01_VISE : FlashAnimation
{
	public SOLDIERENEMY_ARM01_VISE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 367));
	}
}

[System.Serializable]
public class SOLDIERENEMY_GUNTYPE : FlashAnimation
{
	public SOLDIERENEMY_GUNTYPE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 368));
	}
}

[System.Serializable]
public class SOLDIERENEMY_GUN_VISE : FlashAnimation
{
	public SOLDIERENEMY_GUN_VISE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 369));
	}
}

[System.Serializable]
public class SOLDIERENEMY_HAND01_VISE : FlashAnimation
{
	public SOLDIERENEMY_HAND01_VISE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 370));
	}
}

[System.Serializable]
public class SOLDIERENEMY_TORSO_VISE : FlashAnimation
{
	public SOLDIERENEMY_TORSO_VISE()
	{
		// SOLDIERENEMY_TORSO_VISE at 371 closes group 4. The range 301 to 371 inclusive holds 71
		// indices, one per class in the run above, so no index in that range is skipped or used
		// twice.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 371));
	}
}

[System.Serializable]
public class TRANSITION_SCREEN : FlashAnimation
{
	public TRANSITION_SCREEN()
	{
		// (5, 3) starts a run of single-entry groups: groups 5, 6 and 7 each contribute exactly
		// one class in this file.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(5, 3));
	}
}

[System.Serializable]
public class LEVELDUMMY : FlashAnimation
{
	public LEVELDUMMY()
	{
		// Group 6 is requested at index 0, so the lookup has to accept zero as a valid index; this
		// is the only zero index in the file.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(6, 0));
	}
}

[System.Serializable]
public class FX_FIREOVERLAY : FlashAnimation
{
	public FX_FIREOVERLAY()
	{
		// Group 7 appears only once, at index 9; no class here requests any lower index of group
		// 7.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(7, 9));
	}
}

[System.Serializable]
public class ACHPOPUP_SCREEN : FlashAnimation
{
	public ACHPOPUP_SCREEN()
	{
		// Group 8 starts at 139 and continues without gaps up to 169 in the last class, running
		// across the change of base class.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 139));
	}
}

[System.Serializable]
public class FX_QUOTE_BIG : FlashAnimation
{
	public FX_QUOTE_BIG()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 140));
	}
}

[System.Serializable]
public class FX_QUOTE_SMALL : FlashAnimation
{
	public FX_QUOTE_SMALL()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 141));
	}
}

[System.Serializable]
public class GOTCRATE_SCREEN : FlashAnimation
{
	public GOTCRATE_SCREEN()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 142));
	}
}

[System.Serializable]
public class INGAME_SCREEN : FlashAnimation
{
	public INGAME_SCREEN()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 143));
	}
}

[System.Serializable]
public class LOSTFOCUS_SCREEN : FlashAnimation
{
	public LOSTFOCUS_SCREEN()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 144));
	}
}

[System.Serializable]
public class OPTIONS_SCREEN : FlashAnimation
{
	public OPTIONS_SCREEN()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 145));
	}
}

[System.Serializable]
public class PAUSE_SCREEN : FlashAnimation
{
	public PAUSE_SCREEN()
	{
		// PAUSE_SCREEN at 146 and BTN_PAUSE at 163 share a word, but they request different
		// indices and derive from different bases, so one cannot stand in for the other.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 146));
	}
}

[System.Serializable]
public class QUESTIONBOX_SCREEN : FlashAnimation
{
	public QUESTIONBOX_SCREEN()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 147));
	}
}

[System.Serializable]
public class STARTMSG_SCREEN : FlashAnimation
{
	public STARTMSG_SCREEN()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 148));
	}
}

[System.Serializable]
public class VICTORY_SCREEN : FlashAnimation
{
	public VICTORY_SCREEN()
	{
		// VICTORY_SCREEN at 149 is the last FlashAnimation in group 8; the next index, 150,
		// belongs to a ButtonSelect class.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 149));
	}
}

/// <summary>
/// BTN_ARROWLEFT3 is the first class that derives from ButtonSelect, and every class from here to
/// the end does too. The constructor body is unchanged, so LoadFromMeta must be reachable from
/// ButtonSelect as well.
/// </summary>
[System.Serializable]
public class BTN_ARROWLEFT3 : ButtonSelect
{
	public BTN_ARROWLEFT3()
	{
		// The index sequence does not restart at the base-class change. Indices 150 onward stay in
		// group 8, directly after the FlashAnimation entries that end at 149.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 150));
	}
}

[System.Serializable]
public class BTN_CANCEL : ButtonSelect
{
	public BTN_CANCEL()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 151));
	}
}

[System.Serializable]
public class BTN_CLOSE : ButtonSelect
{
	public BTN_CLOSE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 152));
	}
}

[System.Serializable]
public class BTN_CONTINUE : ButtonSelect
{
	public BTN_CONTINUE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 153));
	}
}

[System.Serializable]
public class BTN_CURSORVOLUME : ButtonSelect
{
	public BTN_CURSORVOLUME()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 154));
	}
}

[System.Serializable]
public class BTN_EMPMETER : ButtonSelect
{
	public BTN_EMPMETER()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 155));
	}
}

[System.Serializable]
public class BTN_GRENADEMETER : ButtonSelect
{
	public BTN_GRENADEMETER()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 156));
	}
}

[System.Serializable]
public class BTN_HEALTHMETER : ButtonSelect
{
	public BTN_HEALTHMETER()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 157));
	}
}

[System.Serializable]
public class BTN_MINUS : ButtonSelect
{
	public BTN_MINUS()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 158));
	}
}

[System.Serializable]
public class BTN_MORE2 : ButtonSelect
{
	public BTN_MORE2()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 159));
	}
}

[System.Serializable]
public class BTN_NO : ButtonSelect
{
	public BTN_NO()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 160));
	}
}

[System.Serializable]
public class BTN_OK : ButtonSelect
{
	public BTN_OK()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 161));
	}
}

[System.Serializable]
public class BTN_OPTION : ButtonSelect
{
	public BTN_OPTION()
	{
		// OPTIONS_SCREEN requests 145 and BTN_OPTION requests 162. These are separate entries held
		// by classes with different bases.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 162));
	}
}

[System.Serializable]
public class BTN_PAUSE : ButtonSelect
{
	public BTN_PAUSE()
	{
		// Counting from BTN_ARROWLEFT3 at 150, BTN_PAUSE is the fourteenth ButtonSelect class, so
		// its index is 150 + 13 = 163.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 163));
	}
}

[System.Serializable]
public class BTN_QUALITY : ButtonSelect
{
	public BTN_QUALITY()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 164));
	}
}

[System.Serializable]
public class BTN_QUIT : ButtonSelect
{
	public BTN_QUIT()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 165));
	}
}

[System.Serializable]
public class BTN_RESTART : ButtonSelect
{
	public BTN_RESTART()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 166));
	}
}

[System.Serializable]
public class BTN_RESUME : ButtonSelect
{
	public BTN_RESUME()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 167));
	}
}

[System.Serializable]
public class BTN_SPONSOR3 : ButtonSelect
{
	public BTN_SPONSOR3()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 168));
	}
}

[System.Serializable]
public class BTN_YES : ButtonSelect
{
	public BTN_YES()
	{
		// (8, 169) is the highest index of group 8 in this file. A further group 8 class appended
		// after it would take 170 to keep the sequence unbroken and free of duplicates.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 169));
	}
}
