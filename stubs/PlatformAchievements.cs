// Stand-in for the platform's achievement service behind ExternalAPIManager.getachievementAPI():
// no service is reached; what it is given is kept in order, so a test can read it.
using System.Collections.Generic;

public class PlatformAchievements
{
	public List<object> bestowed = new List<object>();

	public void bestowAchievement(object achievement)
	{
		bestowed.Add(achievement);
	}
}
