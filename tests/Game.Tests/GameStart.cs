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

	/// <summary>Presses a button as the input does: a MOUSE_DOWN on its clip.</summary>
	public static void Press(DisplayObject d)
	{
		d.dispatchEvent(new MouseEvent(MouseEvent.MOUSE_DOWN));
	}

	/// <summary>Starts the game, takes slot 0 with that many waves completed, and presses play in the shop; returns once the battle shows.</summary>
	public static SK_Game Play(int waveCompleted)
	{
		Boot();
		FileManager.getinstance().SelectGameProgress(0);
		SK_GameProgress.getGameProgess().metaHeroProgress.waveCompleted = waveCompleted;
		SK_ScreenManager.ShowScreenAndSetCrnt(SK_ScreenFactory.ID_SHOP_SCREEN);
		Host.Frame();
		Press(Find<ShopScreen>().visual.getChildByName("playBtn"));
		for (int i = 0; i < 100 && (Find<IngameScreen>() == null || Find<ToIngameScreen>() != null); i++)
			Host.Frame();
		return SK_Game.getinstance();
	}

	/// <summary>Runs up to that many frames until a screen of that class is live; gives it, or null.</summary>
	public static T WaitFor<T>(int frames) where T : FlashScreen
	{
		for (int i = 0; i < frames && Find<T>() == null; i++)
			Host.Frame();
		return Find<T>();
	}

	/// <summary>Holds (or releases) the mouse at the layout point (x, y) of the 720x480 game.</summary>
	public static void Hold(float x, float y, bool down)
	{
		float ratio = KeyManager.GetHighestRatio();
		Host.SetMouse(x * ratio, Screen.height - y * ratio);
		Host.SetMouseButton(0, down);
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
