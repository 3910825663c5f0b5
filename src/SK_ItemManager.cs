/*
 * Spawns the two kinds of cash bonus at a given point. Each method builds a MetaMKActor through
 * SK_MetaManager with its own item id, the ally item team and the action layer's meta layer, then
 * hands it to the inherited CreateActor.
 */
using System;
using UnityEngine;
[Serializable]
public class SK_ItemManager : ItemManager {

	public SK_ItemManager (Game context, ItemFactory itemFactory) : base(context, itemFactory) {
	}

	public void SpawnCashBonus1(int px, int py) {
		// Start velocity is random in each axis, from -50 up to just under 50, so bonuses scatter
		// from the spawn point.
		MetaMKActor metaMKActor = SK_MetaManager.getTypedInstance().CreateCustomMetaMKActor(SK_MetaFactory.ID_META_MK_ACTOR, SK_ItemFactory.ID_ITEM_CASH1, px, py, 0, (int) (Math.random() * 100.0 - 50.0), (int) (Math.random() * 100.0 - 50.0), this.context.teamFactory.ALLY_ITEM_TEAM, -1, this.context.actionLayer.metaLayer, null);
		this.CreateActor(metaMKActor);
	}

	/// <summary>
	/// Same as SpawnCashBonus1 apart from the item id ID_ITEM_CASH2, with the same random start
	/// velocity.
	/// </summary>
	public void SpawnCashBonus2(int px, int py) {
		MetaMKActor metaMKActor = SK_MetaManager.getTypedInstance().CreateCustomMetaMKActor(SK_MetaFactory.ID_META_MK_ACTOR, SK_ItemFactory.ID_ITEM_CASH2, px, py, 0, (int) (Math.random() * 100.0 - 50.0), (int) (Math.random() * 100.0 - 50.0), this.context.teamFactory.ALLY_ITEM_TEAM, -1, this.context.actionLayer.metaLayer, null);
		this.CreateActor(metaMKActor);
	}
}
