/*
 * Checks the save and localization files through FileManager alone, with no scene opened: defaults
 * on an empty folder, a round trip through Save, and the shipped skill texts.
 */
using Xunit;

public class SaveTests : SceneTest
{
	[Fact]
	public void AFirstRunHasOnlyHeroZeroUnlockedAndNoCoins ()
	{
		Stats stats = FileManager.GetStatsFromFile ();
		// With nothing saved yet, reading gives the defaults: four heroes with only the first
		// unlocked.
		Assert.Equal (new[] { true, false, false, false }, stats.isPlayerEnable);
		Assert.Equal (0, stats.score);
	}

	[Fact]
	public void SavedStatsComeBackAfterARestart ()
	{
		Save (stats =>
		{
			stats.score = 12;
			stats.isPlayerEnable[3] = true;
			stats.playerSkills[2].attackSkill = 3;
			stats.bestDistance[1] = 40;
		});
		Stats saved = FileManager.GetStatsFromFile ();
		Assert.Equal (12, saved.score);
		Assert.True (saved.isPlayerEnable[3]);
		Assert.Equal (3, saved.playerSkills[2].attackSkill);
		Assert.Equal (40, saved.bestDistance[1]);
	}

	[Fact]
	public void TheShippedLocalizationHasASkillTextForEachMenuHero ()
	{
		Localization localization = FileManager.GetLocalizationFromFile ();
		// Only the first entry of each skill text array is checked.
		Assert.All (new[] { localization.currentSkillText1[0], localization.currentSkillText2[0], localization.currentSkillText3[0] }, Assert.NotEmpty);
	}
}
