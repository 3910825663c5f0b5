using System;

/// <summary>
/// A premium item of the store: its product id (idd) and the gold it gives (0 for the doubler).
/// </summary>
[Serializable]
public class MetaExternalPremiumItem
{
	public string idd;
	public int gold;

	public MetaExternalPremiumItem(string idd, int gold)
	{
		this.idd = idd;
		this.gold = gold;
	}
}
