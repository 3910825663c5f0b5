// Stand-in for Unity's UI (UnityEngine.UI.Text), event system (UnityEngine.EventSystems) and
// immediate-mode GUI (UnityEngine.GUI): they hold what the code sets; GUI keeps this frame's texts
// in Host.guiTexts.
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}
}

namespace UnityEngine.EventSystems
{
	// Files name this namespace in a using; nothing in it is called.
	public class EventSystem : Behaviour { }
}

namespace UnityEngine
{
	public static class GUI
	{
		public static string TextField(Rect position, string text)
		{
			Host.guiTexts.Add(text);
			return text;
		}
	}
}
