using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Starts the game with the hero shown in the menu.
/// </summary>
public class MainMenuController : MonoBehaviour {

	public int currentPlayer;
	public GameObject loading;
	AsyncOperation loadingOperation;

	public void PlayGame ()
	{
		// Player and Enemy read the chosen hero's skills as playerSkills[currentMap].
		Stats stats = FileManager.GetStatsFromFile ();
		stats.currentMap = currentPlayer;
		FileManager.SaveStats (stats);
		FindObjectOfType<AudioManager> ().Play ("button");
		// The game comes in once the loading screen lets it.
		loading.SetActive (true);
		loadingOperation = SceneManager.LoadSceneAsync ("Game");
		loadingOperation.allowSceneActivation = false;
	}

	public void AllowSceneActivation ()
	{
		loadingOperation.allowSceneActivation = true;
	}
}
