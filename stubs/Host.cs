// The Unity player's host side, which Unity itself would be: what the example and the tests drive.
// It holds the input state Input reads, the screen and platform, and runs the player loop frame by frame.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Host
	{
		// Each frame lasts this long in game time (60 frames a second).
		public const float FrameTime = 1f / 60f;

		public static string resourcesPath = FindResources();
		public static string playerPrefsPath;

		// What GUI drew in the last frame's OnGUI.
		public static List<string> guiTexts = new List<string>();

		internal static Vector3 mouse;
		internal static Vector3 acceleration;
		internal static Touch[] touches = new Touch[0];
		internal static bool[] mouseNow = new bool[3], mouseLast = new bool[3];
		internal static HashSet<KeyCode> keysNow = new HashSet<KeyCode>(), keysLast = new HashSet<KeyCode>();
		internal static HashSet<string> buttonsNow = new HashSet<string>(), buttonsLast = new HashSet<string>();
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static int screenWidth = 960, screenHeight = 640;
		internal static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		static string FindResources()
		{
			foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
				for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
					if (Directory.Exists(Path.Combine(d.FullName, "Resources")))
						return Path.Combine(d.FullName, "Resources");
			return "Resources";
		}

		// Also puts resourcesPath back to its default and playerPrefsPath to none.
		public static void Reset()
		{
			resourcesPath = FindResources();
			playerPrefsPath = null;
			Scene.Clear();
			Time.time = 0;
			Time.deltaTime = 0;
			mouse = acceleration = Vector3.zero;
			touches = new Touch[0];
			mouseNow = new bool[3];
			mouseLast = new bool[3];
			keysNow.Clear(); keysLast.Clear();
			buttonsNow.Clear(); buttonsLast.Clear();
			axes.Clear();
			guiTexts.Clear();
			screenWidth = 960; screenHeight = 640;
			platform = RuntimePlatform.LinuxPlayer;
			Application.isQuitting = false;
			PlayerPrefs.Reset();
		}

		public static void Frame()
		{
			Time.deltaTime = FrameTime;
			Time.time += FrameTime;
			guiTexts.Clear();
			Scene.RunFrame();
			mouseLast = (bool[])mouseNow.Clone();
			keysLast = new HashSet<KeyCode>(keysNow);
			buttonsLast = new HashSet<string>(buttonsNow);
		}

		public static void Frames(int n)
		{
			for (int i = 0; i < n; i++)
				Frame();
		}

		public static void SetMouse(float x, float y) { mouse = new Vector3(x, y, 0); }
		public static void SetMouseButton(int button, bool down) { mouseNow[button] = down; }

		public static void SetKey(KeyCode key, bool down)
		{
			if (down) keysNow.Add(key); else keysNow.Remove(key);
		}

		public static void SetButton(string name, bool down)
		{
			if (down) buttonsNow.Add(name); else buttonsNow.Remove(name);
		}

		public static void SetAxis(string name, float value) { axes[name] = value; }
		public static void SetTouches(params Touch[] t) { touches = t ?? new Touch[0]; }
		public static void SetAcceleration(Vector3 a) { acceleration = a; }
		public static void SetScreen(int width, int height) { screenWidth = width; screenHeight = height; }
		public static void SetPlatform(RuntimePlatform p) { platform = p; }
		// The player leaves (false) or comes back to (true) the game: scripts get OnApplicationFocus.
		public static void SetFocus(bool focus) { Scene.Send("OnApplicationFocus", focus); }
	}
}
