// Stand-in for the analytics service the game reports its events to (SK_Main.Record). No service
// is reached from here: the events are kept in order, so a test can read what was recorded.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Analytics
	{
		public static List<string> events = new List<string>();

		public static void Record(string eventName)
		{
			events.Add(eventName);
		}
	}
}
