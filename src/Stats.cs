/// <summary>
/// Saved progress, with one entry a hero in each per-hero field; a first run has only hero 0
/// unlocked.
/// </summary>
public class Stats {

	public int score;
	public bool[] isPlayerEnable = { true, false, false, false };
	public PlayerSkills[] playerSkills = { new PlayerSkills (), new PlayerSkills (), new PlayerSkills (), new PlayerSkills () };
	public int[] bestDistance = new int[4];
	public int currentMap;
	public int currentLeanguage;
	public int rewardCoins = 100;
	public bool isTutorial;
}
