using System.Reflection;
using UnityEngine;

/// <summary>
/// Starts the game as the example does (its scene, then InitGame) and runs frames until the title
/// screen is open. The game keeps some screens in statics, as one process runs one game: they are
/// cleared first, so each test starts like a new process.
/// </summary>
public static class GameStart
{
	public static void Boot()
	{
		foreach (string f in new[] { "_optionsScreen", "_pauseScreen", "_missionScreen", "_crntScreen" })
			typeof(SK_ScreenManager).GetField(f, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		foreach (string f in new[] { "_lastScreenId", "_crntScreenId" })
			typeof(SK_ScreenManager).GetField(f, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, -1);
		// An achievement popup left open by the last start would hold back every later one.
		typeof(AchievementManager).GetField("_popup", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		((UnityScript.Lang.Array)typeof(AchievementManager).GetField("_nextAch", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
		// The last start's screen manager still holds its title screen until the new one is built.
		typeof(ScreenManager).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Begin();
		for (int i = 0; i < 300 && Find<TitleScreen>() == null; i++)
			Host.Frame();
	}

	/// <summary>Builds the scene and runs frames until the new game's screen manager is up.</summary>
	public static void Begin()
	{
		ScreenManager old = ScreenManager.getinstance();
		Program.BuildScene();
		for (int i = 0; i < 10 && ScreenManager.getinstance() == old; i++)
			Host.Frame();
	}

	/// <summary>The live screen of that class, or null.</summary>
	public static T Find<T>() where T : FlashScreen
	{
		ScreenManager sm = ScreenManager.getinstance();
		if (sm == null)
			return null;
		foreach (FactoryObject o in sm.activeFactoryObjects)
			if (o is T)
				return (T)o;
		return null;
	}

	/// <summary>Presses and releases the mouse on the layout point (x, y) of the 720x480 game.</summary>
	public static void Click(float x, float y)
	{
		float ratio = KeyManager.GetHighestRatio();
		Host.SetMouse(x * ratio, Screen.height - y * ratio);
		Host.SetMouseButton(0, true);
		Host.Frame();
		Host.SetMouseButton(0, false);
		Host.Frame();
	}
}
