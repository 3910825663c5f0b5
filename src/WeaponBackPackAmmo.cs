/*
 * Weapon that fires a single copy of its configured ammo on each shot through the game's ammo
 * manager.
 */
using System;

[Serializable]
public class WeaponBackPackAmmo : SK_Weapon {
	
	public WeaponBackPackAmmo() : base() {
	}
	
	protected override void ShootAmmo() {
		base.ShootAmmo();
		context.ammoManager.CreateAmmo(metaWeapon.metaAmmo.clone() as MetaAmmo);
	}
}
