using UnityEngine;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// Keeps the stats in one file in the save folder and reads the localization file that ships
/// with the game.
/// </summary>
public static class FileManager {

	static string StatsPath
	{
		get { return Path.Combine (Application.persistentDataPath, "Stats.xml"); }
	}

	public static Stats GetStatsFromFile ()
	{
		// A first run has no file yet.
		if (!File.Exists (StatsPath))
		{
			return new Stats ();
		}
		return (Stats) Read (typeof (Stats), StatsPath);
	}

	public static void SaveStats (Stats stats)
	{
		Directory.CreateDirectory (Application.persistentDataPath);
		using (FileStream stream = File.Create (StatsPath))
		{
			new XmlSerializer (typeof (Stats)).Serialize (stream, stats);
		}
	}

	public static Localization GetLocalizationFromFile ()
	{
		return (Localization) Read (typeof (Localization), Path.Combine (Application.streamingAssetsPath, "Localization.xml"));
	}

	static object Read (System.Type type, string path)
	{
		using (FileStream stream = File.OpenRead (path))
		{
			return new XmlSerializer (type).Deserialize (stream);
		}
	}
}
