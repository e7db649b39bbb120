// The start: does the host's part for the game's scripts on the engine's stand-in. It opens a scene, then runs
// the commands read from standard input, one a line: click NAME, key NAME, wait SECONDS, show NAME.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	// The game time of one frame.
	public const float Frame = 0.02f;

	public static void Main (string[] args) {
		Application.persistentDataPath = Environment.GetEnvironmentVariable ("SAVE_FOLDER") ?? Application.persistentDataPath;
		Open (args.Length > 0 ? args[0] : "Menu");
		string line;
		while ((line = Console.ReadLine ()) != null)
		{
			Run (line);
		}
	}

	public static void Open (string scene)
	{
		Scenes.Register ();
		Engine.LoadScene (scene);
		Engine.Step (Frame);
	}

	public static void Run (string command)
	{
		string[] words = command.Split (' ');
		string name = words.Length > 1 ? words[1] : "";
		if (words[0] == "click")
		{
			Click (name);
		}
		else if (words[0] == "key" && Enum.TryParse (name, out KeyCode key))
		{
			Engine.keys.Add (key);
			Engine.Step (Frame);
		}
		else if (words[0] == "wait" && float.TryParse (name, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
		{
			for (int frame = 0; frame < Math.Round (seconds / Frame); frame++)
			{
				Engine.Step (Frame);
			}
		}
		else if (words[0] == "show")
		{
			Console.WriteLine (Show (name));
		}
		else
		{
			Console.WriteLine ("unknown command: " + command);
		}
	}

	// Clicks the active button of that name if it can be clicked, then runs a frame.
	static void Click (string name)
	{
		Button button = GameObject.Find (name)?.GetComponent<Button> ();
		if (button != null && button.interactable)
		{
			button.onClick.Invoke ();
		}
		else
		{
			Console.WriteLine (name + " can't be clicked");
		}
		Engine.Step (Frame);
	}

	// What a person would see of the object: its text, its image, whether it can be clicked, or else its position.
	public static string Show (string name)
	{
		GameObject shown = GameObject.Find (name);
		if (shown == null)
		{
			return name + " is not shown";
		}
		Text text = shown.GetComponent<Text> ();
		Image image = shown.GetComponent<Image> ();
		Button button = shown.GetComponent<Button> ();
		string seen = name + ":";
		if (text != null)
		{
			seen += text.enabled ? " text \"" + text.text + "\"" : " text hidden";
		}
		if (image != null)
		{
			seen += image.enabled ? " image " + (image.sprite == null ? "shown" : image.sprite.name) + ", fill " + image.fillAmount.ToString (CultureInfo.InvariantCulture) : " image hidden";
		}
		if (button != null)
		{
			seen += button.interactable ? ", can be clicked" : ", can't be clicked";
		}
		return text == null && image == null ? seen + " at " + shown.transform.position : seen;
	}
}
