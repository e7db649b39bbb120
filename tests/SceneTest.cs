using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is shared, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts on a fresh save folder and reads what the game logs.
public abstract class SceneTest
{
	protected readonly StringWriter log = new StringWriter ();

	protected SceneTest ()
	{
		Application.persistentDataPath = Path.Combine (Path.GetTempPath (), Path.GetRandomFileName ());
		Console.SetOut (log);
		Debug.Log (GetType ().Name);
	}

	protected static void Save (Action<Stats> change)
	{
		Stats stats = FileManager.GetStatsFromFile ();
		change (stats);
		FileManager.SaveStats (stats);
	}

	protected static T Find<T> (string name)
	{
		return GameObject.Find (name).GetComponent<T> ();
	}
}
