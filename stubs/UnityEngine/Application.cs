// Stand-in for the Unity engine's Application.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		// The save folder; the host can point it elsewhere.
		public static string persistentDataPath = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "Runner");
		// The data files that ship with the game.
		public static string streamingAssetsPath = AppContext.BaseDirectory;
	}
}
