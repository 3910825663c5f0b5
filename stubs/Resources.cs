// Stand-in for Unity's Resources.Load, reading the Resources folder at Host.resourcesPath:
// NAME.prefab (a text file, one component class name a line) gives a prefab GameObject,
// a file under Sfx/ gives a silent AudioClip of that name, any other file gives a TextAsset.
// A path with no file gives null. Each asset is loaded once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			string root = Host.resourcesPath;
			string dir = Path.Combine(root, Path.GetDirectoryName(path) ?? "");
			if (!Directory.Exists(dir))
				return null;
			string file = null;
			foreach (string f in Directory.GetFiles(dir))
				if (Path.GetFileNameWithoutExtension(f) == Path.GetFileName(path))
				{
					file = f;
					break;
				}
			if (file == null)
				return null;
			Object asset;
			if (loaded.TryGetValue(file, out asset))
				return asset;
			string name = Path.GetFileName(path);
			if (file.EndsWith(".prefab"))
			{
				GameObject go = new GameObject(name, false);
				foreach (string line in File.ReadAllLines(file))
					if (line.Trim().Length > 0)
						go.AddComponent(FindType(line.Trim()));
				asset = go;
			}
			else if (path.Replace('\\', '/').StartsWith("Sfx/"))
				asset = new AudioClip { name = name };
			else
				asset = new TextAsset(File.ReadAllBytes(file)) { name = name };
			loaded[file] = asset;
			return asset;
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			Object o = Load(path);
			return systemTypeInstance.IsInstanceOfType(o) ? o : null;
		}

		static Type FindType(string name)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType(name);
				if (t != null)
					return t;
			}
			throw new TypeLoadException("No component class " + name);
		}
	}

	public class TextAsset : Object
	{
		readonly byte[] _bytes;

		public TextAsset(byte[] bytes) { _bytes = bytes; }

		public string text { get { return System.Text.Encoding.UTF8.GetString(_bytes); } }
	}
}
