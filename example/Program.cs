// The host's part of the Unity player: builds the scene objects the game's code finds by name,
// starts InitGame, runs frames and reads commands from standard input:
//   frames N    run N frames
//   down X Y    hold the mouse button at screen pixel (X, Y), y up
//   up X Y      release it there
//   click X Y   down, a frame, then up
//   key CODE    press a key (a KeyCode name or number) for one frame
//   tree        print the visible display tree
//   quit
using System;
using System.IO;
using UnityEngine;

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
			case "tree":
				Console.WriteLine(Tree == null ? "no display tree yet" : Tree());
				break;
			default:
				Console.WriteLine("unknown command: " + a[0]);
				break;
		}
	}

	// HOOK for the display layer: set to a function printing the visible display tree (names,
	// frames, texts) once that layer exists.
	public static Func<string> Tree;

	// The objects of the game's scene that its code finds by name.
	static void BuildScene()
	{
		new GameObject("iap");
		new GameObject("RewardAds");
		GameObject respawn = new GameObject("RespawnAds");
		GameObject bg = Child(respawn, "bg");
		Child(bg, "caption1").AddComponent<UnityEngine.UI.Text>();
		Child(bg, "caption2").AddComponent<UnityEngine.UI.Text>();
		Child(Child(bg, "watch"), "Text").AddComponent<UnityEngine.UI.Text>();
		Child(Child(bg, "cancel"), "Text").AddComponent<UnityEngine.UI.Text>();
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		// Looks along +z at the stage, one world unit a pixel of the 960x640 screen.
		cam.AddComponent<Camera>().orthographicSize = 320;
		cam.transform.position = new Vector3(0, 0, -100);
		new GameObject("InitGame").AddComponent<InitGame>();
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}
}
