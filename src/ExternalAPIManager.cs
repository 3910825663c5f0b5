using System;

/// <summary>
/// Hands out the outside services: the store of premium items (NativePremiumAPI, over the "iap"
/// scene object) and the platform's achievements. Built once at the start.
/// </summary>
[Serializable]
public class ExternalAPIManager
{
	[NonSerialized]
	private static IPremiumAPIController _premiumAPI;

	[NonSerialized]
	private static PlatformAchievements _achievementAPI;

	public ExternalAPIManager()
	{
		_premiumAPI = new NativePremiumAPI();
		_achievementAPI = new PlatformAchievements();
	}

	public static IPremiumAPIController getpremiumAPI()
	{
		return _premiumAPI;
	}

	public static PlatformAchievements getachievementAPI()
	{
		return _achievementAPI;
	}
}
