/*
 * Shows the best distance for the current map in this Text, reloading saved stats every frame.
 */
using UnityEngine;

public class BestDistance : MonoBehaviour {

	Stats stats;

	void Start () {
		stats = FileManager.GetStatsFromFile ();
	}

	void Update () {
		stats = FileManager.GetStatsFromFile ();
		GetComponent<UnityEngine.UI.Text>().text = stats.bestDistance [stats.currentMap].ToString();
	}
}
