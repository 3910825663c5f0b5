/*
 * Registers ammo classes with the base factory and keeps the ids returned by PushClassLink in
 * static fields, so other code can refer to an ammo type by id.
 */
using UnityEngine;

[System.Serializable]
public class MK_AmmoFactory : AmmoFactory
{
	[System.NonSerialized] static public int ID_NORMAL_AMMO;
	[System.NonSerialized] static public int ID_ENEMY_RIFLE_AMMO;
	[System.NonSerialized] static public int ID_ENEMY_RIFLE2_AMMO;
	[System.NonSerialized] static public int ID_GRENADE_AMMO;
	[System.NonSerialized] static public int ID_BACKPACK_AMMO;
	[System.NonSerialized] static public int ID_KNIFE_AMMO;
	[System.NonSerialized] static public int ID_HAMMER_AMMO;
	[System.NonSerialized] static public int ID_ROCKET_AMMO;
	[System.NonSerialized] static public int ID_ROCKET_HERO_AMMO;
	
	/// <summary>
	/// Every new factory reassigns these statics, so they hold registered ids only after a factory
	/// has been constructed.
	/// </summary>
	public MK_AmmoFactory()
	{
		ID_NORMAL_AMMO = PushClassLink( typeof(NormalAmmo) );
		ID_ENEMY_RIFLE_AMMO = PushClassLink( typeof(RifleAmmo) );
		ID_ENEMY_RIFLE2_AMMO = PushClassLink( typeof(Rifle2Ammo) );
		ID_BACKPACK_AMMO = PushClassLink( typeof(BackPackAmmo) );
		ID_KNIFE_AMMO = PushClassLink( typeof(Knife1Ammo) );
		ID_HAMMER_AMMO = PushClassLink( typeof(HammerAmmo) );
		ID_ROCKET_AMMO = PushClassLink( typeof(RocketAmmo) );
		ID_ROCKET_HERO_AMMO = PushClassLink( typeof(RocketHeroAmmo) );
	}
}
