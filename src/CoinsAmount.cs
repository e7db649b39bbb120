/*
 * Shows the saved coin score in this Text, rereading the stats file every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinsAmount : MonoBehaviour {

	Stats stats;

	void Start () {
		stats = FileManager.GetStatsFromFile ();
	}

	void Update () {
		stats = FileManager.GetStatsFromFile ();
		GetComponent<UnityEngine.UI.Text>().text = stats.score.ToString();
	}
}
