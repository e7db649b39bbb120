/*
 * Checks the Menu and Heroes scenes by clicking buttons by name through Program.Run and reading
 * back UI components, scene objects and saved stats; each purchase is in the file right after its
 * click.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void BrowsingShowsSkillsOnlyForUnlockedHeroesAndTheBuyButtonOnlyForLockedOnes ()
	{
		Program.Open ("Menu");
		Assert.True (Find<Text> ("HealthSkillText").enabled);
		Assert.False (Find<Image> ("BuyHeroButton").enabled);
		// The menu opens on hero 0, so stepping left is off; two steps right reach hero 2, the
		// last one here.
		Assert.False (Find<Button> ("LeftButton").interactable);
		Program.Run ("click RightButton");
		// Hero 1 is locked on a fresh save, so skill texts hide, the buy button shows and play is
		// disabled.
		Assert.False (Find<Text> ("HealthSkillText").enabled);
		Assert.True (Find<Image> ("BuyHeroButton").enabled);
		Assert.False (Find<Button> ("PlayGameButton").interactable);
		Assert.Null (GameObject.Find ("IntroImage0"));
		Assert.NotNull (GameObject.Find ("IntroImage1"));
		Assert.Equal ("SkillImage1", Find<Image> ("CurrentSkillImage").sprite.name);
		// Hero 1 shows SkillImage1 but its text comes from currentSkillText2.
		Assert.Equal (FileManager.GetLocalizationFromFile ().currentSkillText2[0], Find<Text> ("CurrentSkillText").text);
		Assert.Contains ("play button", log.ToString ());
		Program.Run ("click RightButton");
		Assert.False (Find<Button> ("RightButton").interactable);
		Assert.Equal (2, Object.FindObjectOfType<MainMenuController> ().currentPlayer);
	}

	[Fact]
	public void BuyingHeroOneWithSixHundredCoinsLeavesOneHundredAndUnlocksIt ()
	{
		Save (stats => stats.score = 600);
		Program.Open ("Menu");
		Program.Run ("click RightButton");
		Program.Run ("click BuyHeroButton");
		// Hero 1 costs 500 coins; buying it from 600 leaves 100 and closes the panel.
		Assert.Equal ("Buy hero?\nCost: 500 coins", Find<Text> ("ConfirmBuyText").text);
		Program.Run ("click BuyButton");
		Stats stats = FileManager.GetStatsFromFile ();
		Assert.Equal (100, stats.score);
		Assert.True (stats.isPlayerEnable[1]);
		Assert.Null (GameObject.Find ("BuyPanel"));
		Assert.True (Find<Button> ("PlayGameButton").interactable);
	}

	[Fact]
	public void WithoutEnoughCoinsAVideoIsOfferedAndWatchingItCreditsTheReward ()
	{
		Save (stats => stats.score = 320);
		Program.Open ("Menu");
		Program.Run ("click RightButton");
		Program.Run ("click BuyHeroButton");
		Assert.Null (GameObject.Find ("BuyPanel"));
		// With 320 coins the shortfall is 500 - 320 = 180, so the video panel opens instead of the
		// buy panel; the text has two spaces after the colon.
		Assert.Contains ("You need:  180 coins", Find<Text> ("VideoBuyText").text);
		Program.Run ("click WatchVideoButton");
		// The reward is the default rewardCoins of a new Stats.
		Assert.Equal (320 + new Stats ().rewardCoins, FileManager.GetStatsFromFile ().score);
		Assert.Null (GameObject.Find ("VideoPanelFromBuyHero"));
	}

	[Fact]
	public void PlaySavesTheChosenHeroAndOpensTheGameAfterTheLoadingScreen ()
	{
		Save (stats => stats.isPlayerEnable[1] = true);
		Program.Open ("Menu");
		Program.Run ("click RightButton");
		Program.Run ("click PlayGameButton");
		Assert.Equal (1, FileManager.GetStatsFromFile ().currentMap);
		Assert.NotNull (GameObject.Find ("Loading"));
		// A Loading object shows first; 0.1 s later the Game scene with its Player is loaded.
		Program.Run ("wait 0.1");
		Assert.NotNull (Object.FindObjectOfType<Player> ());
	}

	[Fact]
	public void InHeroesChoosingALockedHeroOpensThePayPanelAndBuyingDeductsItsPrice ()
	{
		Save (stats => stats.score = 2000);
		Program.Open ("Heroes");
		Assert.Null (GameObject.Find ("PayPanel"));
		Program.Run ("click RightButton");
		Program.Run ("click RightButton");
		Assert.Equal ("HeroButton2", Find<Image> ("ChooseButton").sprite.name);
		Program.Run ("click ChooseButton");
		Assert.NotNull (GameObject.Find ("PayPanel"));
		Program.Run ("click BuyPlayerButton");
		Stats stats = FileManager.GetStatsFromFile ();
		// Hero 2 costs 1000 here: 2000 - 1000 leaves 1000.
		Assert.Equal (1000, stats.score);
		Assert.True (stats.isPlayerEnable[2]);
		Assert.Null (GameObject.Find ("PayPanel"));
		Assert.Contains ("play buy", log.ToString ());
		Program.Run ("click RightButton");
		// A third step right reaches the end of the Heroes list.
		Assert.False (Find<Button> ("RightButton").interactable);
	}
}
