/*
 * Registers the two cash bonus item classes and keeps the ids the factory returns, so other code
 * can ask for those items by id.
 */
using System;
using UnityEngine;
[Serializable]
public class SK_ItemFactory : ItemFactory {
	[NonSerialized]
	public static int ID_ITEM_CASH1;

	[NonSerialized]
	public static int ID_ITEM_CASH2;

	public SK_ItemFactory () {
		SK_ItemFactory.ID_ITEM_CASH1 = this.PushClassLink(typeof(CashBonus1));
		SK_ItemFactory.ID_ITEM_CASH2 = this.PushClassLink(typeof(CashBonus2));
	}
}
