// Stand-in for the Unity engine's Debug: the log goes to standard output.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		static string last;

		// Like a collapsed console, a message repeated on consecutive lines is shown once.
		public static void Log (object message)
		{
			string line = message.ToString ();
			if (line != last)
			{
				Console.WriteLine (line);
			}
			last = line;
		}

		// There is no scene view to draw in.
		public static void DrawLine (Vector3 start, Vector3 end, Color color)
		{
		}
	}
}
