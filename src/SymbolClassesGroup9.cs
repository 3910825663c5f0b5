/// <summary>
/// Defines one parameterless FlashAnimation subclass per symbol. Each constructor asks the
/// SymbolManager singleton for a display-object description by group 9 and a fixed index, then
/// loads it into itself with LoadFromMeta. The classes hold no state or behaviour beyond that call,
/// so what an instance shows depends only on the index in its constructor. Indices 0 to 98 are each
/// used by exactly one class, though not in file order.
/// </summary>
[System.Serializable]
public class FX_ROCKET_WARNING : FlashAnimation
{
	/// <summary>
	/// Takes no arguments, so an instance can be made with a plain new; all the work happens during
	/// construction.
	/// </summary>
	public FX_ROCKET_WARNING()
	{
		// The animation symbols that SK_AnimationFactory registers and SymbolClassesGroups4To8.cs
		// does not hold take group 9, one index each from 0, in the order the factory registers them.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 0));
	}
}

[System.Serializable]
public class FX_WEAPON_AMMO_FLAME : FlashAnimation
{
	/// <summary>
	/// From here on, indices rise one step per class, without gaps, up to FX_CRATE at 55.
	/// </summary>
	public FX_WEAPON_AMMO_FLAME()
	{
		// Two classes given the same index would load the same description; each index must stay
		// unique to its class.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 1));
	}
}

[System.Serializable]
public class MICROGOAL_POPUP : FlashAnimation
{
	public MICROGOAL_POPUP()
	{
		// The group and index are literals, so moving this class elsewhere in the file does not
		// change what it loads.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 2));
	}
}

[System.Serializable]
public class BTN_MEDAL : FlashAnimation
{
	public BTN_MEDAL()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 3));
	}
}

[System.Serializable]
public class END_BG : FlashAnimation
{
	public END_BG()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 4));
	}
}

[System.Serializable]
public class ENDLOSE_SCREEN : FlashAnimation
{
	public ENDLOSE_SCREEN()
	{
		// ENDLOSE_SCREEN and ENDWIN_SCREEN take adjacent indices 5 and 6 only because of where
		// they fall in the registration order.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 5));
	}
}

[System.Serializable]
public class ENDWIN_SCREEN : FlashAnimation
{
	public ENDWIN_SCREEN()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 6));
	}
}

[System.Serializable]
public class GAMESELECTION_SCREEN : FlashAnimation
{
	public GAMESELECTION_SCREEN()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 7));
	}
}

[System.Serializable]
public class MOREGOLD_SCREEN : FlashAnimation
{
	public MOREGOLD_SCREEN()
	{
		// Index 8 is fixed in this call, whatever position MOREGOLD_SCREEN would take in any other
		// listing.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 8));
	}
}

[System.Serializable]
public class SHOP_SCREEN : FlashAnimation
{
	public SHOP_SCREEN()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 9));
	}
}

[System.Serializable]
public class TITLE_SCREEN : FlashAnimation
{
	public TITLE_SCREEN()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 10));
	}
}

[System.Serializable]
public class TUTORIAL_SCREEN : FlashAnimation
{
	public TUTORIAL_SCREEN()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 11));
	}
}

[System.Serializable]
public class FX_CHATQUOTE : FlashAnimation
{
	public FX_CHATQUOTE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 12));
	}
}

[System.Serializable]
public class NEWENEMY_SCREEN : FlashAnimation
{
	public NEWENEMY_SCREEN()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 13));
	}
}

[System.Serializable]
public class LOADING_SCREEN : FlashAnimation
{
	public LOADING_SCREEN()
	{
		// The constructor does no null check on the fetched description; whatever
		// GetMetaDisplayObject returns goes straight to LoadFromMeta.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 14));
	}
}

[System.Serializable]
public class FX_BLADE_RUN : FlashAnimation
{
	public FX_BLADE_RUN()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 15));
	}
}

[System.Serializable]
public class FX_BLADE_ATTACK : FlashAnimation
{
	public FX_BLADE_ATTACK()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 16));
	}
}

[System.Serializable]
public class FX_BLADE_IDLE : FlashAnimation
{
	public FX_BLADE_IDLE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 17));
	}
}

[System.Serializable]
public class FX_BLADE_HIT : FlashAnimation
{
	public FX_BLADE_HIT()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 18));
	}
}

[System.Serializable]
public class FX_BLADE_DIE : FlashAnimation
{
	public FX_BLADE_DIE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 19));
	}
}

[System.Serializable]
public class FX_SOLDIER_RUN : FlashAnimation
{
	public FX_SOLDIER_RUN()
	{
		// Each class is marked Serializable but declares no fields, so only the state
		// FlashAnimation itself carries takes part.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 20));
	}
}

[System.Serializable]
public class FX_SOLDIER_IDLE : FlashAnimation
{
	public FX_SOLDIER_IDLE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 21));
	}
}

[System.Serializable]
public class FX_SOLDIER_HIT : FlashAnimation
{
	public FX_SOLDIER_HIT()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 22));
	}
}

[System.Serializable]
public class FX_SOLDIER_DIE : FlashAnimation
{
	public FX_SOLDIER_DIE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 23));
	}
}

[System.Serializable]
public class FX_RUNNER_RUN : FlashAnimation
{
	public FX_RUNNER_RUN()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 24));
	}
}

[System.Serializable]
public class FX_RUNNER_HIT : FlashAnimation
{
	public FX_RUNNER_HIT()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 25));
	}
}

[System.Serializable]
public class FX_RUNNER_DIE : FlashAnimation
{
	public FX_RUNNER_DIE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 26));
	}
}

[System.Serializable]
public class FX_RUNNER_STAND : FlashAnimation
{
	public FX_RUNNER_STAND()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 27));
	}
}

[System.Serializable]
public class FLAMMERENEMY01_ATTACK : FlashAnimation
{
	public FLAMMERENEMY01_ATTACK()
	{
		// The indices keep one step apart across the change of name pattern here: 27 above, 28
		// here.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 28));
	}
}

[System.Serializable]
public class FLAMMERENEMY01_DIE : FlashAnimation
{
	public FLAMMERENEMY01_DIE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 29));
	}
}

[System.Serializable]
public class FLAMMERENEMY01_HIT : FlashAnimation
{
	public FLAMMERENEMY01_HIT()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 30));
	}
}

[System.Serializable]
public class FLAMMERENEMY01_IDLE : FlashAnimation
{
	public FLAMMERENEMY01_IDLE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 31));
	}
}

[System.Serializable]
public class FLAMMERENEMY01_RUNSHOOT : FlashAnimation
{
	public FLAMMERENEMY01_RUNSHOOT()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 32));
	}
}

[System.Serializable]
public class FX_SHIELD_WALK : FlashAnimation
{
	public FX_SHIELD_WALK()
	{
		// Index 33 follows FLAMMERENEMY01_RUNSHOOT's 32 with no gap.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 33));
	}
}

[System.Serializable]
public class FX_SHIELD_STANDING : FlashAnimation
{
	public FX_SHIELD_STANDING()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 34));
	}
}

[System.Serializable]
public class FX_SHIELD_SHOOT : FlashAnimation
{
	public FX_SHIELD_SHOOT()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 35));
	}
}

[System.Serializable]
public class FX_SHIELD_HITFLASH : FlashAnimation
{
	public FX_SHIELD_HITFLASH()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 36));
	}
}

[System.Serializable]
public class FX_SHIELD_DIE : FlashAnimation
{
	public FX_SHIELD_DIE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 37));
	}
}

[System.Serializable]
public class FX_SHIELD_PUSHED : FlashAnimation
{
	public FX_SHIELD_PUSHED()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 38));
	}
}

[System.Serializable]
public class FX_HAMMER_RUN : FlashAnimation
{
	public FX_HAMMER_RUN()
	{
		// Index 39 follows FX_SHIELD_PUSHED's 38 with no gap.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 39));
	}
}

[System.Serializable]
public class FX_HAMMER_HIT : FlashAnimation
{
	public FX_HAMMER_HIT()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 40));
	}
}

[System.Serializable]
public class FX_HAMMER_DIE : FlashAnimation
{
	public FX_HAMMER_DIE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 41));
	}
}

[System.Serializable]
public class FX_HAMMER_ATTACK : FlashAnimation
{
	public FX_HAMMER_ATTACK()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 42));
	}
}

[System.Serializable]
public class FX_HAMMER_STAND : FlashAnimation
{
	public FX_HAMMER_STAND()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 43));
	}
}

[System.Serializable]
public class FX_SHIELD_BOSS_WALK : FlashAnimation
{
	public FX_SHIELD_BOSS_WALK()
	{
		// Index 44 follows FX_HAMMER_STAND's 43 with no gap.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 44));
	}
}

[System.Serializable]
public class FX_SHIELD_BOSS_SHOOT : FlashAnimation
{
	public FX_SHIELD_BOSS_SHOOT()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 45));
	}
}

[System.Serializable]
public class FX_SHIELD_BOSS_HIT : FlashAnimation
{
	public FX_SHIELD_BOSS_HIT()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 46));
	}
}

[System.Serializable]
public class FX_SHIELD_BOSS_DIE : FlashAnimation
{
	public FX_SHIELD_BOSS_DIE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 47));
	}
}

[System.Serializable]
public class FX_SHIELD_BOSS_STANDING : FlashAnimation
{
	public FX_SHIELD_BOSS_STANDING()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 48));
	}
}

[System.Serializable]
public class FX_SHIELD_BOSS_PUSHED : FlashAnimation
{
	public FX_SHIELD_BOSS_PUSHED()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 49));
	}
}

[System.Serializable]
public class FX_SHOOTER_BOSS_STAND : FlashAnimation
{
	public FX_SHOOTER_BOSS_STAND()
	{
		// Index 50 follows FX_SHIELD_BOSS_PUSHED's 49 with no gap.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 50));
	}
}

[System.Serializable]
public class FX_SHOOTER_BOSS_RUN : FlashAnimation
{
	public FX_SHOOTER_BOSS_RUN()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 51));
	}
}

[System.Serializable]
public class FX_SHOOTER_BOSS_HIT : FlashAnimation
{
	public FX_SHOOTER_BOSS_HIT()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 52));
	}
}

[System.Serializable]
public class FX_SHOOTER_BOSS_DIE : FlashAnimation
{
	public FX_SHOOTER_BOSS_DIE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 53));
	}
}

[System.Serializable]
public class FX_PUFF_ROLL : FlashAnimation
{
	public FX_PUFF_ROLL()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 54));
	}
}

[System.Serializable]
public class FX_CRATE : FlashAnimation
{
	public FX_CRATE()
	{
		// Index 55 is the last of the run that starts at 0; the next two classes jump ahead.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 55));
	}
}

[System.Serializable]
public class FX_CASH : FlashAnimation
{
	public FX_CASH()
	{
		// Index 97 here, and 98 in FX_CASH2, sit out of file order; the class after FX_CASH2 goes
		// back to 56. An index therefore cannot be inferred from a class's place in this file and
		// must be read from its call.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 97));
	}
}

[System.Serializable]
public class FX_CASH2 : FlashAnimation
{
	public FX_CASH2()
	{
		// 98 is the highest index in this group.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 98));
	}
}

[System.Serializable]
public class ENEMY_GUN_FLARE01 : FlashAnimation
{
	public ENEMY_GUN_FLARE01()
	{
		// The run restarts at 56 and climbs one step per class from here, without gaps, to
		// ENEMYHPBAR at 96.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 56));
	}
}

[System.Serializable]
public class ENEMY_BULLET_01 : FlashAnimation
{
	public ENEMY_BULLET_01()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 57));
	}
}

[System.Serializable]
public class ENEMY_BULLET_02 : FlashAnimation
{
	public ENEMY_BULLET_02()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 58));
	}
}

[System.Serializable]
public class FX_BULLETIMPACT_GROUND : FlashAnimation
{
	public FX_BULLETIMPACT_GROUND()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 59));
	}
}

[System.Serializable]
public class FX_KNIFE : FlashAnimation
{
	public FX_KNIFE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 60));
	}
}

[System.Serializable]
public class FX_KNIFE_END : FlashAnimation
{
	public FX_KNIFE_END()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 61));
	}
}

[System.Serializable]
public class FX_HAMMER : FlashAnimation
{
	public FX_HAMMER()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 62));
	}
}

[System.Serializable]
public class FX_HAMMER_END : FlashAnimation
{
	public FX_HAMMER_END()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 63));
	}
}

[System.Serializable]
public class FX_AMMO : FlashAnimation
{
	public FX_AMMO()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 64));
	}
}

[System.Serializable]
public class FX_AMMO_SHOOT : FlashAnimation
{
	public FX_AMMO_SHOOT()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 65));
	}
}

[System.Serializable]
public class FX_HEAL : FlashAnimation
{
	public FX_HEAL()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 66));
	}
}

[System.Serializable]
public class FX_ROCKET : FlashAnimation
{
	public FX_ROCKET()
	{
		// Index 67; the rocket classes in this file take 0, 67, 68 and 70, so similar names do not
		// share a range.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 67));
	}
}

[System.Serializable]
public class FX_ROCKET_SMOKE : FlashAnimation
{
	public FX_ROCKET_SMOKE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 68));
	}
}

[System.Serializable]
public class FX_GRENADE_EXPLOSION : FlashAnimation
{
	public FX_GRENADE_EXPLOSION()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 69));
	}
}

[System.Serializable]
public class FX_ROCKET_EXPLOSION : FlashAnimation
{
	public FX_ROCKET_EXPLOSION()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 70));
	}
}

[System.Serializable]
public class FX_ENEMY_DIE1 : FlashAnimation
{
	public FX_ENEMY_DIE1()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 71));
	}
}

[System.Serializable]
public class FX_BLOOD01 : FlashAnimation
{
	public FX_BLOOD01()
	{
		// The three blood classes take 72, 73 and 74, consecutive like the four particle classes
		// after them at 75 to 78.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 72));
	}
}

[System.Serializable]
public class FX_BLOOD02 : FlashAnimation
{
	public FX_BLOOD02()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 73));
	}
}

[System.Serializable]
public class FX_BLOOD03 : FlashAnimation
{
	public FX_BLOOD03()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 74));
	}
}

[System.Serializable]
public class FX_BLOODPARTICLE_1 : FlashAnimation
{
	public FX_BLOODPARTICLE_1()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 75));
	}
}

[System.Serializable]
public class FX_BLOODPARTICLE_2 : FlashAnimation
{
	public FX_BLOODPARTICLE_2()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 76));
	}
}

[System.Serializable]
public class FX_BLOODPARTICLE_3 : FlashAnimation
{
	public FX_BLOODPARTICLE_3()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 77));
	}
}

[System.Serializable]
public class FX_BLOODPARTICLE_4 : FlashAnimation
{
	public FX_BLOODPARTICLE_4()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 78));
	}
}

[System.Serializable]
public class FX_GORE_BODY01 : FlashAnimation
{
	public FX_GORE_BODY01()
	{
		// The gore classes take 79 to 84, one each, in the order they appear here.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 79));
	}
}

[System.Serializable]
public class FX_GORE_ARM01 : FlashAnimation
{
	public FX_GORE_ARM01()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 80));
	}
}

[System.Serializable]
public class FX_GORE_FEET01 : FlashAnimation
{
	public FX_GORE_FEET01()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 81));
	}
}

[System.Serializable]
public class FX_GORE_HEAD01 : FlashAnimation
{
	public FX_GORE_HEAD01()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 82));
	}
}

[System.Serializable]
public class FX_GORE_RANDOM01 : FlashAnimation
{
	public FX_GORE_RANDOM01()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 83));
	}
}

[System.Serializable]
public class FX_GORE_SHOULDER01 : FlashAnimation
{
	public FX_GORE_SHOULDER01()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 84));
	}
}

[System.Serializable]
public class FX_CROSSHAIR : FlashAnimation
{
	public FX_CROSSHAIR()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 85));
	}
}

[System.Serializable]
public class FX_EXPLOSION_KAMIKAZE : FlashAnimation
{
	public FX_EXPLOSION_KAMIKAZE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 86));
	}
}

[System.Serializable]
public class FX_EXPLOSION_KAMIKAZE_BURST : FlashAnimation
{
	public FX_EXPLOSION_KAMIKAZE_BURST()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 87));
	}
}

[System.Serializable]
public class FX_EXPLOSION : FlashAnimation
{
	public FX_EXPLOSION()
	{
		// Index 88 follows the two kamikaze classes at 86 and 87.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 88));
	}
}

[System.Serializable]
public class HERO_SPECIAL01 : FlashAnimation
{
	public HERO_SPECIAL01()
	{
		// The hero classes take 89 to 95 without gaps.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 89));
	}
}

[System.Serializable]
public class HERO_CROUCH : FlashAnimation
{
	public HERO_CROUCH()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 90));
	}
}

[System.Serializable]
public class HERO_CROUCH_UP : FlashAnimation
{
	public HERO_CROUCH_UP()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 91));
	}
}

[System.Serializable]
public class HERO_CROUCH_IDLE : FlashAnimation
{
	public HERO_CROUCH_IDLE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 92));
	}
}

[System.Serializable]
public class HERO_DIE : FlashAnimation
{
	public HERO_DIE()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 93));
	}
}

[System.Serializable]
public class HERO_SHOOTING : FlashAnimation
{
	public HERO_SHOOTING()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 94));
	}
}

[System.Serializable]
public class HERO_ROLLING : FlashAnimation
{
	public HERO_ROLLING()
	{
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 95));
	}
}

[System.Serializable]
public class ENEMYHPBAR : FlashAnimation
{
	public ENEMYHPBAR()
	{
		// 96 closes the 56-to-96 run; together with 0 to 55 and the 97 and 98 above, every index
		// from 0 to 98 is used once.
		this.LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 96));
	}
}
