using System;
[System.Serializable]
public class SK_AmmoManager : AmmoManager {

	public SK_AmmoManager(Game context,AmmoFactory ammoFactory) : base(context,ammoFactory) {
	}

	public Knife1Ammo CreateKnife(Enemy owner) {
		MetaAmmo metaOwner = ((MetaAmmo)MetaManager.getinstance().CreateMetaAmmo(MK_AmmoFactory.ID_KNIFE_AMMO,owner.layer.metaLayer,(owner as SK_Actor).metaMKActor.targetTeam,owner));
		// Enemy knives and hammers start 32 px left of the thrower, at its height, and carry its
		// damage data.
		metaOwner.x = owner.px - 32;
		metaOwner.y = owner.py;
		metaOwner.dmg = owner.damageData;
		return this.context.ammoManager.CreateAmmo(metaOwner) as Knife1Ammo;
	}

	public HammerAmmo CreateHammer(Enemy owner,int xEnd,int yEnd) {
		MetaAmmo metaOwner = ((MetaAmmo)MetaManager.getinstance().CreateMetaAmmo(MK_AmmoFactory.ID_HAMMER_AMMO,owner.layer.metaLayer,(owner as SK_Actor).metaMKActor.targetTeam,owner));
		metaOwner.x = owner.px - 32;
		metaOwner.y = owner.py;
		metaOwner.dmg = owner.damageData;
		HammerAmmo hammerAmmo = this.context.ammoManager.CreateAmmo(metaOwner) as HammerAmmo;
		// The hammer's end point is set after creation, so the ammo must already exist to receive
		// it.
		hammerAmmo.SetEnd(xEnd,yEnd);
		return hammerAmmo;
	}

	public bool HasNoEnemyAmmoLeft() {
		// Melee ammo is skipped, so only flying ammo on ALLY1_TEAM makes this return false; no
		// active ammo gives true.
		for (int num = 0; num < this.GetNumActive(); num++) {
			Ammo ammo = this.activeFactoryObjects[num] as Ammo;
			AmmoMelee ammoMelee = this.activeFactoryObjects[num] as AmmoMelee;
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
