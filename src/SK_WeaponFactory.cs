/*
 * Registers the seven weapon classes below with the base factory and keeps each id that
 * PushClassLink returns in a static field, so other code can refer to a weapon type by number.
 */
using System;

[Serializable]
public class SK_WeaponFactory : WeaponFactory {

	[NonSerialized]
	public static int ID_META_MK_WEAPON_THROW;
	[NonSerialized]
	public static int ID_META_MK_WEAPON_SPREAD;
	[NonSerialized]
	public static int ID_META_MK_WEAPON_CIRCLE;
	[NonSerialized]
	public static int ID_META_MK_WEAPON_WALL;
	[NonSerialized]
	public static int ID_META_MK_BACKPACK;
	[NonSerialized]
	public static int ID_META_MK_ROCKET;
	[NonSerialized]
	public static int ID_META_MK_FLAMER;
	
	/// <summary>
	/// The ids are only assigned here, so the statics stay at zero until an instance is built, and
	/// each new instance overwrites them.
	/// </summary>
	public SK_WeaponFactory() : base() {
		ID_META_MK_WEAPON_THROW = this.PushClassLink(typeof(WeaponThrowAmmo));
		ID_META_MK_WEAPON_SPREAD = this.PushClassLink(typeof(WeaponSpreadAmmo));
		ID_META_MK_WEAPON_CIRCLE = this.PushClassLink(typeof(WeaponCircleAmmo));
		ID_META_MK_WEAPON_WALL = this.PushClassLink(typeof(WeaponWallAmmo));
		ID_META_MK_BACKPACK = this.PushClassLink(typeof(WeaponBackPackAmmo));
		ID_META_MK_ROCKET = this.PushClassLink(typeof(WeaponRocketWithNotice));
		ID_META_MK_FLAMER = this.PushClassLink(typeof(WeaponFlameThrower));
	}
}
