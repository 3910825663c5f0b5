using System;

/// <summary>
/// A trophy as the platform's achievement service knows it (ModelTrophy.externalAch).
/// </summary>
[Serializable]
public class MetaExternalAchievement
{
	public string idd;

	public MetaExternalAchievement(string idd)
	{
		this.idd = idd;
	}
}
