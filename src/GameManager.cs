using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Runs the level: counts the distance, coins and kills, takes the hero's damage and goes back to
/// the menu when the hero dies.
/// </summary>
public class GameManager : MonoBehaviour {

	public static bool isStarted;
	public int distance;
	public int deathEnemies;
	public GameObject loading;
	Player player;
	float startZ;
	AsyncOperation loadingOperation;

	void Start () {
		player = FindObjectOfType<Player> ();
		startZ = player.transform.position.z;
		isStarted = true;
	}

	void Update () {
		if (isStarted)
		{
			distance = (int) (player.transform.position.z - startZ);
		}
	}

	public void AddCoins (int coins)
	{
		Stats stats = FileManager.GetStatsFromFile ();
		stats.score += coins;
		FileManager.SaveStats (stats);
	}

	public void AddDeathEnemy ()
	{
		deathEnemies++;
	}

	public void PlayerDamage (float damage)
	{
		Player.health -= damage;
		player.InitHealthBar ();
		if (Player.health <= 0)
		{
			GameOver ();
		}
	}

	void GameOver ()
	{
		player.GameOver ();
		isStarted = false;
		Stats stats = FileManager.GetStatsFromFile ();
		if (distance > stats.bestDistance [stats.currentMap])
		{
			stats.bestDistance [stats.currentMap] = distance;
			FileManager.SaveStats (stats);
		}
		// The menu comes in once the loading screen lets it.
		loading.SetActive (true);
		loadingOperation = SceneManager.LoadSceneAsync ("Menu");
		loadingOperation.allowSceneActivation = false;
	}

	public void AllowSceneActivation ()
	{
		loadingOperation.allowSceneActivation = true;
	}
}
