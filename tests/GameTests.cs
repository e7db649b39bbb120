/*
 * Plays the Game scene end to end: a test may edit the save through Save, opens the scene with
 * Program.Open, moves it forward with "wait" steps and "key" presses through Program.Run, then
 * checks live objects, static state of Player and GameManager, stats read back through
 * FileManager, and the log. Each wait is a point by which the expected state must have been
 * reached.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests : SceneTest
{
	/// <summary>
	/// Looked up on every use rather than cached, so it reaches whichever Player the current scene
	/// holds.
	/// </summary>
	static Player Hero
	{
		get { return Object.FindObjectOfType<Player> (); }
	}

	/// <summary>
	/// Exact name match in Engine.objects order; tests below rely on that order when they take [0],
	/// [1] or Last.
	/// </summary>
	static GameObject[] Named (string name)
	{
		return Engine.objects.Where (found => found.name == name).ToArray ();
	}

	[Fact]
	public void TheHeroRunsStopsAtAnEnemyAndReachesTheLevelPassZone ()
	{
		Program.Open ("Game");
		float start = Hero.transform.position.z;
		// One second is enough for the hero to run up to the first enemy and halt; the second wait
		// shows it stays put there.
		Program.Run ("wait 1");
		float stop = Hero.transform.position.z;
		Program.Run ("wait 1");
		Assert.True (stop > start);
		Assert.Equal (stop, Hero.transform.position.z);
		Assert.True (Player.inEnemyArea);
		Assert.Contains ("pass level", log.ToString ());
	}

	[Fact]
	public void EnteringAPieceAddsTheNextOneFurtherAlongTheTrack ()
	{
		Program.Open ("Game");
		Program.Run ("wait 0.2");
		// After 0.2 s two track pieces exist, 6.11 apart.
		Assert.Equal (new[] { -1.395f, 4.715f }, Named ("MapPiece").Select (piece => piece.transform.position.z));
		// Into the new piece's PlatformCheck.
		Hero.transform.position = new Vector3 (0f, 0f, 2.215f);
		Program.Run ("wait 0.02");
		// The added piece sits one spacing past the last: 4.715 + 6.11 = 10.825, compared to three
		// decimals to absorb float error.
		Assert.Equal (10.825f, Named ("MapPiece").Last ().transform.position.z, 3);
	}

	[Fact]
	public void ACoinTouchedAddsOneSavedCoinAndIsGone ()
	{
		Program.Open ("Game");
		Program.Run ("wait 0.3");
		// The coin is already counted in the file within 0.3 s and removed from the piece's
		// children.
		Assert.Equal (1, FileManager.GetStatsFromFile ().score);
		Assert.Null (Named ("MapPiece")[0].transform.FindChild ("Coin"));
	}

	[Fact]
	public void AnAttackTakesSevenPlusTheAttackSkillAndTheNextWaitsForTheStarSkillCooldown ()
	{
		Save (stats =>
		{
			stats.playerSkills[0].attackSkill = 2;
			stats.playerSkills[0].starSkill = 2;
		});
		Program.Open ("Game");
		Program.Run ("wait 1");
		Enemy enemy = Object.FindObjectOfType<Enemy> ();
		Program.Run ("key Space");
		// Damage is 7 plus attackSkill: 7 + 2 = 9, so the enemy's 25 health drops to 16.
		Assert.Equal (25 - 9, enemy.health);
		Program.Run ("wait 0.2");
		// A press 0.2 s later falls inside the cooldown and does nothing; one 0.5 s after the
		// first lands another 9, leaving 7.
		Program.Run ("key Space");
		Assert.Equal (25 - 9, enemy.health);
		Program.Run ("wait 0.3");
		Program.Run ("key Space");
		Assert.Equal (25 - 18, enemy.health);
		// The health bar fill is health over fullHealth: 7 / 25 = 0.28.
		Assert.Equal ((25 - 18) / 25f, enemy.transform.FindChild ("Canvas").FindChild ("HealthImage").GetComponent<Image> ().fillAmount);
		Assert.Contains ("play hero_attack", log.ToString ());
		Assert.Contains ("**", log.ToString ());
		Assert.Contains ("play 0", log.ToString ());
	}

	[Fact]
	public void AFullAttackKillsWhatItTouches ()
	{
		Program.Open ("Game");
		Program.Run ("wait 1");
		Enemy enemy = Object.FindObjectOfType<Enemy> ();
		Program.Run ("key A");
		Program.Run ("wait 0.1");
		// The full attack kills through the death trigger without lowering health, which stays at
		// 25.
		Assert.Equal ("death", enemy.GetComponent<Animator> ().trigger);
		Assert.Equal (25, enemy.health);
		Assert.Contains ("play hero_full_attack", log.ToString ());
	}

	[Fact]
	public void AnEnemyStopsAtTheHeroOrAnotherEnemyHitsOnceASecondAndGrowsStronger ()
	{
		Program.Open ("Game");
		// By 2 s the first enemy has stopped at the hero and the second behind it.
		Program.Run ("wait 2");
		Enemy[] enemies = Named ("Enemy").Select (found => found.GetComponent<Enemy> ()).ToArray ();
		float[] stops = enemies.Select (enemy => enemy.transform.position.z).ToArray ();
		Assert.Equal (25, enemies[0].fullHealth);
		Assert.True (enemies[0].isPlayerArea);
		Assert.True (enemies[1].isAnotherEnemyArea);
		Assert.Equal (90f, Player.health);
		Program.Run ("wait 1");
		// One more second takes health from 90 to 80 while neither enemy moves.
		Assert.Equal (80f, Player.health);
		Assert.Equal (stops, enemies.Select (enemy => enemy.transform.position.z));
		Program.Run ("wait 2.5");
		Assert.Equal (10.1f, enemies[0].damage, 3);
	}

	[Fact]
	public void AKilledEnemyPaysCoinsByDistanceIsCountedAndGoesAfterAWhile ()
	{
		Save (stats =>
		{
			stats.playerSkills[0].attackSkill = 20;
			stats.playerSkills[0].starSkill = 5;
		});
		Program.Open ("Game");
		Program.Run ("wait 1");
		GameManager manager = Object.FindObjectOfType<GameManager> ();
		Enemy[] enemies = Named ("Enemy").Select (found => found.GetComponent<Enemy> ()).ToArray ();
		float stop = Hero.transform.position.z;
		// With attackSkill 20 one hit deals 27, more than the 25 health, so the first enemy dies
		// at once.
		Program.Run ("key Space");
		// Distance 1: round (1 / 20) * 2 + 2.
		Assert.Equal (1 + 2, FileManager.GetStatsFromFile ().score);
		Assert.Equal (1, manager.deathEnemies);
		Program.Run ("wait 0.3");
		// A dying enemy hit again is not paid or counted twice.
		Program.Run ("key Space");
		Assert.Equal (1 + 2, FileManager.GetStatsFromFile ().score);
		Assert.Equal (1, manager.deathEnemies);
		Assert.Contains (enemies[0].gameObject, Engine.objects);
		Program.Run ("wait 0.2");
		// The dead enemy is removed between 0.3 s and 0.5 s after the kill, after which the hero
		// runs on.
		Assert.DoesNotContain (enemies[0].gameObject, Engine.objects);
		Program.Run ("wait 0.2");
		Assert.True (Hero.transform.position.z > stop);
		// Distance 50: 2.5 rounds half to even, to 2.
		manager.distance = 50;
		// Calling Death directly skips the hit; the reward 2 * 2 + 2 = 6 is added to the 3 already
		// saved.
		enemies[1].Death ();
		Assert.Equal (3 + 6, FileManager.GetStatsFromFile ().score);
	}

	[Fact]
	public void TheHeroDiesAtZeroTheBestDistanceIsSavedWhenBeatenAndTheMenuComesBack ()
	{
		Save (stats => stats.playerSkills[0].healthSkill = 1);
		Program.Open ("Game");
		Assert.Equal (110f, Player.health);
		Program.Run ("wait 3");
		Assert.Equal (0.9f, Find<Image> ("HealthImage").fillAmount);
		Program.Run ("wait 9");
		// By 12 s the hero is dead, the run is over and its distance of 1 is written as the new
		// best.
		Assert.False (GameManager.isStarted);
		Assert.Equal (1, FileManager.GetStatsFromFile ().bestDistance[0]);
		Program.Run ("wait 0.1");
		Assert.NotNull (Object.FindObjectOfType<MainMenuController> ());
	}

	[Fact]
	public void ABestDistanceNotBeatenStays ()
	{
		Save (stats => stats.bestDistance[0] = 50);
		Program.Open ("Game");
		Program.Run ("wait 12");
		Assert.NotNull (Object.FindObjectOfType<MainMenuController> ());
		Assert.Equal (50, FileManager.GetStatsFromFile ().bestDistance[0]);
	}

	[Fact]
	public void LandingOnAPlatformFiresItsIndicator ()
	{
		Program.Open ("Game");
		Assert.Equal ("indicator", Named ("Indicator")[0].GetComponent<Animator> ().trigger);
		Program.Run ("wait 0.2");
		Animator[] indicators = Named ("Indicator").Select (found => found.GetComponent<Animator> ()).ToArray ();
		Assert.Null (indicators[1].trigger);
		Hero.transform.position = new Vector3 (0f, 0f, 4f);
		Program.Run ("wait 0.02");
		// Placing the hero at z 4 and taking a 0.02 s step fires the second piece's indicator,
		// which had no trigger before.
		Assert.Equal ("indicator", indicators[1].trigger);
	}

	[Fact]
	public void TheHudShowsTheSaveAndHidesTheRechargeImageInTheTutorial ()
	{
		Save (stats =>
		{
			stats.score = 42;
			stats.bestDistance[0] = 7;
			stats.isTutorial = true;
		});
		Program.Open ("Game");
		Assert.Equal ("CoinsText: text \"42\"", Program.Show ("CoinsText"));
		Assert.Equal ("BestDistanceText: text \"7\"", Program.Show ("BestDistanceText"));
		Assert.Equal ("RechargeImage: image hidden", Program.Show ("RechargeImage"));
		Save (stats => stats.isTutorial = false);
		Program.Run ("wait 0.02");
		// The tutorial flag is cleared on disk after the scene opened, and one short step later
		// the image is shown, so the HUD rereads the save while running.
		Assert.True (Find<Image> ("RechargeImage").enabled);
	}
}
