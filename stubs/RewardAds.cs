// Stand-in for the rewarded-video ads component the scene holds on its "RewardAds" GameObject (the
// respawn video and the analytics traces of gold and purchases). There is no video to show: a
// request and a play both answer onVideoNotAvailable, unless a test's own call has said a video is
// available (videoAvailable), then a request answers onVideoAvailable and a play onVideoDone.
// Traces go nowhere. Written from RespawnAds', MetaBattleResult's and MetaHeroProgress' calls.
using UnityEngine;

public class RewardAds : MonoBehaviour
{
	public delegate void Action();

	public event Action onVideoDone;
	public event Action onVideoNotAvailable;
	public event Action onVideoAvailable;

	public bool videoAvailable;

	public void cleanUp()
	{
		onVideoDone = null;
		onVideoNotAvailable = null;
		onVideoAvailable = null;
	}

	public void requestRespawnAds()
	{
		Answer(videoAvailable ? onVideoAvailable : onVideoNotAvailable);
	}

	public void playRespawnVideo()
	{
		Answer(videoAvailable ? onVideoDone : onVideoNotAvailable);
	}

	static void Answer(Action a)
	{
		if (a != null)
			a();
	}

	public static void traceBuyEvent(string item, string level)
	{
	}

	public static void traceGoldEvent(int balance, int amount, string reason, bool spent)
	{
	}
}
