using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows a rewarded video and credits the reward coins once it has been watched to the end.
/// </summary>
public class AdService : MonoBehaviour {

	public void ShowVideo ()
	{
		Advertisement.Show ("rewardedVideo", HandleShowResult);
	}

	void HandleShowResult (ShowResult result)
	{
		if (result == ShowResult.Finished)
		{
			Stats stats = FileManager.GetStatsFromFile ();
			stats.score += stats.rewardCoins;
			FileManager.SaveStats (stats);
		}
	}
}
