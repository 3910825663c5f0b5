using System;

/// <summary>
/// The store's items. Product ids and gold amounts are plain values (nothing in the code gives
/// them): the packs give 1000, 2000 and 3000 gold.
/// </summary>
[Serializable]
public class MetaExternalPremiumItemEnum
{
	[NonSerialized]
	public static MetaExternalPremiumItem GOLD_PACK1 = new MetaExternalPremiumItem("gold_pack1", 1000);
	[NonSerialized]
	public static MetaExternalPremiumItem GOLD_PACK2 = new MetaExternalPremiumItem("gold_pack2", 2000);
	[NonSerialized]
	public static MetaExternalPremiumItem GOLD_PACK3 = new MetaExternalPremiumItem("gold_pack3", 3000);
	[NonSerialized]
	public static MetaExternalPremiumItem COINS_DOUBLER = new MetaExternalPremiumItem("coins_doubler", 0);
}
