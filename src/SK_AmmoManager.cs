/*
 * Creates enemy melee ammo positioned and configured from its owner, and reports on active ammo.
 * Both creators spawn through context.ammoManager from a MetaAmmo.
 */
using System;
[System.Serializable]
public class SK_AmmoManager : AmmoManager {

	public SK_AmmoManager(Game context,AmmoFactory ammoFactory) : base(context,ammoFactory) {
	}

	public Knife1Ammo CreateKnife(Enemy owner) {
		MetaAmmo metaAmmo = MetaManager.getinstance().CreateMetaAmmo(MK_AmmoFactory.ID_KNIFE_AMMO,owner.layer.metaLayer,owner.metaMKActor.targetTeam,owner);
		// Spawns 32 px left of the owner and copies the owner's target team and damage.
		metaAmmo.x = owner.px - 32;
		metaAmmo.y = owner.py;
		metaAmmo.dmg = owner.damageData;
		return this.context.ammoManager.CreateAmmo(metaAmmo) as Knife1Ammo;
	}

	public HammerAmmo CreateHammer(Enemy owner,int xEnd,int yEnd) {
		MetaAmmo metaAmmo = MetaManager.getinstance().CreateMetaAmmo(MK_AmmoFactory.ID_HAMMER_AMMO,owner.layer.metaLayer,owner.metaMKActor.targetTeam,owner);
		metaAmmo.x = owner.px - 32;
		metaAmmo.y = owner.py;
		metaAmmo.dmg = owner.damageData;
		HammerAmmo hammerAmmo = this.context.ammoManager.CreateAmmo(metaAmmo) as HammerAmmo;
		// SetEnd is called without a null check, so the factory must return a HammerAmmo for this
		// id.
		hammerAmmo.SetEnd(xEnd,yEnd);
		return hammerAmmo;
	}

	/// <summary>
	/// Returns true on an empty pool. Melee ammo is skipped, and any remaining active ammo whose
	/// team is ALLY1_TEAM returns false.
	/// </summary>
	public bool HasNoEnemyAmmoLeft() {
		for (int i = 0; i < this.GetNumActive(); i++) {
			Ammo ammo = this.activeFactoryObjects[i] as Ammo;
			AmmoMelee ammoMelee = this.activeFactoryObjects[i] as AmmoMelee;
			if(ammoMelee != null) {
				continue;
			}
			if (ammo.nTeam == SK_Game.getinstance().teamFactory.ALLY1_TEAM) {
				return false;
			}
		}
		return true;
	}


	public int GetNumActive() {
		return this.numActive;
	}
}
