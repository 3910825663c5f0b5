using System;

/// <summary>
/// The game's document class: the root clip on the Stage, holding the screens, and the door to the
/// analytics service.
/// </summary>
[Serializable]
public class SK_Main : MainGame
{
	[NonSerialized]
	private static SK_Main _instance;

	public SK_Main()
	{
		_instance = this;
	}

	public static SK_Main getInstance()
	{
		return _instance;
	}

	public void Record(string eventName)
	{
		UnityEngine.Analytics.Record(eventName);
	}
}
