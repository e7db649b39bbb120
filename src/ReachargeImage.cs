using UnityEngine;

public class ReachargeImage : MonoBehaviour {

	Stats stats;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Reads the stats file every frame, and the image is hidden while the tutorial flag is
		// set.
		stats = FileManager.GetStatsFromFile ();
		if (stats.isTutorial) 
		{
			GetComponent<UnityEngine.UI.Image>().enabled = false;
		} 
		else 
		{
			GetComponent<UnityEngine.UI.Image>().enabled = true;
		}
	}


}
