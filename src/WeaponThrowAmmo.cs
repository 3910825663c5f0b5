/*
 * Weapon that fires one clone of its configured ammo per shot through the game's ammo manager.
 */
using System;

[Serializable]
public class WeaponThrowAmmo : SK_Weapon {

	public WeaponThrowAmmo() : base() {
	}
	
	protected override void ShootAmmo() {
		base.ShootAmmo();
		context.ammoManager.CreateAmmo(metaWeapon.metaAmmo.clone() as MetaAmmo);
	}
}
