// The host's part of the Unity player: builds the scene objects the game's code finds by name,
// starts InitGame, runs frames and reads commands from standard input:
//   frames N    run N frames
//   down X Y    hold the mouse button at screen pixel (X, Y), y up
//   up X Y      release it there
//   click X Y   down, a frame, then up
//   key CODE    press a key (a KeyCode name or number) for one frame
//   focus on|off the player comes back to or leaves the game, then a frame
//   tree        print the visible display tree and where each object is on the screen
//   quit
using System;
using System.IO;
using UnityEngine;
using Dalmeno;

public static class Program
{
	public static void Main()
	{
		Host.playerPrefsPath = Path.Combine(AppContext.BaseDirectory, "playerprefs.txt");
		BuildScene();
		Host.Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] a = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (a.Length == 0)
				continue;
			if (a[0] == "quit")
				break;
			Run(a);
			if (Application.isQuitting)
				break;
		}
		PlayerPrefs.Save();
	}

	static void Run(string[] a)
	{
		switch (a[0])
		{
			case "frames":
				Host.Frames(int.Parse(a[1]));
				break;
			case "down":
			case "up":
				Host.SetMouse(float.Parse(a[1]), float.Parse(a[2]));
				Host.SetMouseButton(0, a[0] == "down");
				Host.Frame();
				break;
			case "click":
				Run(new[] { "down", a[1], a[2] });
				Run(new[] { "up", a[1], a[2] });
				break;
			case "key":
				KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), a[1], true);
				Host.SetKey(key, true);
				Host.Frame();
				Host.SetKey(key, false);
				Host.Frame();
				break;
			case "focus":
				Host.SetFocus(a[1] == "on");
				Host.Frame();
				break;
			case "tree":
				Console.Write(Tree());
				break;
			default:
				Console.WriteLine("unknown command: " + a[0]);
				break;
		}
	}

	// The visible display tree under the game's root clip: one line an object, indented by depth,
	// with its name, class, frame of a clip, text of a text field, and where it is: the screen pixel
	// (as click takes it) of its box's centre, or of its origin when it has no box.
	public static string Tree()
	{
		StringWriter w = new StringWriter();
		if (SK_Main.getInstance() != null)
			Write(w, SK_Main.getInstance(), 0);
		return w.ToString();
	}

	static void Write(StringWriter w, DisplayObject d, int depth)
	{
		if (!d.visible)
			return;
		w.Write(new string(' ', 2 * depth) + (d.name == "" ? "-" : d.name) + " " + d.GetType().Name);
		MovieClip mc = d as MovieClip;
		if (mc != null)
			w.Write(" " + mc.currentFrame + "/" + mc.totalFrames);
		TextField txt = d as TextField;
		if (txt != null)
			w.Write(" \"" + txt.GetText() + "\"");
		Point p = d.localToGlobal(new Point(d.hitArea.width / 2, d.hitArea.height / 2));
		float ratio = KeyManager.GetHighestRatio();
		w.WriteLine(" at " + (int)(p.x * ratio) + "," + (int)(Screen.height - p.y * ratio));
		DisplayObjectContainer c = d as DisplayObjectContainer;
		if (c != null)
			for (int i = 0; i < c.numChildren; i++)
				Write(w, c.getChildAt(i), depth + 1);
	}

	// The objects of the game's scene that its code finds by name.
	public static void BuildScene()
	{
		new GameObject("iap").AddComponent<NativeIAPBridge>();
		new GameObject("RewardAds").AddComponent<RewardAds>();
		// The respawn offer's window (its tween opens and closes it) and its countdown window.
		GameObject respawn = new GameObject("RespawnAds");
		GameObject bg = Child(respawn, "bg");
		Child(bg, "caption1").AddComponent<UnityEngine.UI.Text>();
		Child(bg, "caption2").AddComponent<UnityEngine.UI.Text>();
		Child(Child(bg, "watch"), "Text").AddComponent<UnityEngine.UI.Text>();
		Child(Child(bg, "cancel"), "Text").AddComponent<UnityEngine.UI.Text>();
		GameObject counter = Child(respawn, "counter");
		Child(Child(counter, "bg"), "caption").AddComponent<UnityEngine.UI.Text>();
		RespawnAds respawnAds = respawn.AddComponent<RespawnAds>();
		respawnAds.EasyTweenStart = respawn.AddComponent<EasyTween>();
		respawnAds.counterTween = counter.AddComponent<EasyTween>();
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		// Looks along +z at the 720x480 layout, which the renderer puts at world x-480, 320-y, fitted
		// to the 960x640 screen (KeyManager's ratio 4/3: half of 640 / (4/3) = 240).
		cam.AddComponent<Camera>().orthographicSize = 240;
		cam.transform.position = new Vector3(-120, 80, -100);
		new GameObject("InitGame").AddComponent<InitGame>();
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}
}
