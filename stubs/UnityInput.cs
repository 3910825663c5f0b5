// Stand-in for Unity's input and platform classes (UnityEngine.Input, Time, Screen, Application and
// their enums and Touch). They read the state the host (example or test) sets through Host.
using System.Collections.Generic;

namespace UnityEngine
{
	// Only the codes the host needs by name; KeyManager casts any 0-255 int to it.
	public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32 }

	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	// Unity's GUI event; only named as the parameter type of a few listeners (they get null).
	public class Event { }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Vector3 mousePosition { get { return Host.mouse; } }
		public static Vector3 acceleration { get { return Host.acceleration; } }
		public static Touch[] touches { get { return (Touch[])Host.touches.Clone(); } }
		public static int touchCount { get { return Host.touches.Length; } }

		public static Touch GetTouch(int index) { return Host.touches[index]; }

		public static bool GetMouseButton(int button) { return Host.mouseNow[button]; }
		public static bool GetMouseButtonDown(int button) { return Host.mouseNow[button] && !Host.mouseLast[button]; }
		public static bool GetMouseButtonUp(int button) { return !Host.mouseNow[button] && Host.mouseLast[button]; }

		public static bool GetKey(KeyCode key) { return Host.keysNow.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return Host.keysNow.Contains(key) && !Host.keysLast.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return !Host.keysNow.Contains(key) && Host.keysLast.Contains(key); }

		public static bool GetButton(string name) { return Host.buttonsNow.Contains(name); }
		public static bool GetButtonDown(string name) { return Host.buttonsNow.Contains(name) && !Host.buttonsLast.Contains(name); }
		public static bool GetButtonUp(string name) { return !Host.buttonsNow.Contains(name) && Host.buttonsLast.Contains(name); }

		// An axis the host never set reads 0.
		public static float GetAxis(string name)
		{
			float v;
			return Host.axes.TryGetValue(name, out v) ? v : 0;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Screen
	{
		public static int width { get { return Host.screenWidth; } }
		public static int height { get { return Host.screenHeight; } }
	}

	public static class Application
	{
		public static RuntimePlatform platform { get { return Host.platform; } }
		public static bool isQuitting { get; internal set; }

		public static void Quit() { isQuitting = true; }

		// Opens no browser: keeps the last address asked for.
		public static string openedURL;
		public static void OpenURL(string url) { openedURL = url; }
	}
}
