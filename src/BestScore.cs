/*
 * Loads saved stats once at start; Update uses nothing.
 */
using UnityEngine;

public class BestScore : MonoBehaviour {

	Stats stats;

	void Start () {
		stats = FileManager.GetStatsFromFile ();
	}

	void Update () {

	}
}
