/*
 * The main-menu hero-select panel for heroes 0 to 2. Sliding changes playerIndex, passes it to
 * MainMenuController.currentPlayer and calls SetValues. SetValues refreshes skill numbers, icons,
 * intro image and skill text from saved stats and localization. Locked heroes hide their skill
 * details and show a buy button instead. OnBuyButton checks the score against the hero's price and
 * opens either a confirm panel or a video-offer panel. Buy then deducts the price, unlocks the
 * hero and saves.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayPanel : MonoBehaviour {

	AudioManager audioManager;
	public int playerIndex;
	public GameObject[] introImage;
	public Sprite[] introImages;
	public Sprite[] skillsImages;
	Stats stats;
	Localization localization;
	GameObject buyPanel;
	GameObject videoPanel;

	// Use this for initialization
	void Start () {
		// Both panels are found by name while still active, since GameObject.Find skips inactive
		// objects, and only then hidden.
		buyPanel = GameObject.Find ("BuyPanel");
		videoPanel = GameObject.Find ("VideoPanelFromBuyHero");
		videoPanel.SetActive (false);
		buyPanel.SetActive (false);
		audioManager = FindObjectOfType<AudioManager> ();
		stats = FileManager.GetStatsFromFile ();
		localization = FileManager.GetLocalizationFromFile ();
		SetValues ();
	}
	
	// Update is called once per frame
	void Update () {
		// The arrows are disabled at 0 and 2, which keeps playerIndex inside the three-element
		// introImage and skillsImages arrays.
		if (playerIndex == 0) 
		{
			GameObject.Find ("LeftButton").GetComponent<Button> ().interactable = false;
		} 
		else 
		{
			GameObject.Find ("LeftButton").GetComponent<Button> ().interactable = true;
		}
		
		if (playerIndex == 2) 
		{
			GameObject.Find ("RightButton").GetComponent<Button> ().interactable = false;
		} 
		else 
		{
			GameObject.Find ("RightButton").GetComponent<Button> ().interactable = true;
		}
	}

	public void SlidePanel(string side)
	{
		// "right" moves to the previous hero and any other string moves to the next one.
		if (side == "right") 
		{
			playerIndex -- ;
		}
		else
		{
			playerIndex ++;
		}
		// The menu controller is kept in step so the chosen hero carries over.
		FindObjectOfType<MainMenuController> ().currentPlayer = playerIndex;
		SetValues ();
		audioManager.Play ("button");
	}

	public void SetValues()
	{
		// Stats are reread so unlocks made by Buy appear at once. Skill values are indexed by
		// playerIndex.
		stats = FileManager.GetStatsFromFile ();
		transform.FindChild ("CharacteristicPanel").FindChild ("HealthSkillText").gameObject.GetComponent<Text> ().text = stats.playerSkills[playerIndex].healthSkill.ToString ();
		transform.FindChild ("CharacteristicPanel").FindChild ("StarSkillText").gameObject.GetComponent<Text> ().text = stats.playerSkills[playerIndex].starSkill.ToString ();
		transform.FindChild ("CharacteristicPanel").FindChild ("AttackSkillText").gameObject.GetComponent<Text> ().text = stats.playerSkills[playerIndex].attackSkill.ToString ();
		transform.FindChild ("CharacteristicPanel").FindChild ("SuperSkillText").gameObject.GetComponent<Text> ().text = stats.playerSkills[playerIndex].superSkill.ToString ();

		// The skill texts, icons and plus buttons are shown only for unlocked heroes, while the
		// buy button and text below show only for locked ones.
		transform.FindChild ("CharacteristicPanel").FindChild ("HealthSkillText").gameObject.GetComponent<Text> ().enabled = stats.isPlayerEnable [playerIndex];
		transform.FindChild ("CharacteristicPanel").FindChild ("StarSkillText").gameObject.GetComponent<Text> ().enabled = stats.isPlayerEnable [playerIndex];
		transform.FindChild ("CharacteristicPanel").FindChild ("AttackSkillText").gameObject.GetComponent<Text> ().enabled = stats.isPlayerEnable [playerIndex];
		transform.FindChild ("CharacteristicPanel").FindChild ("SuperSkillText").gameObject.GetComponent<Text> ().enabled = stats.isPlayerEnable [playerIndex];

		transform.FindChild ("CharacteristicPanel").FindChild ("HealthImage").gameObject.GetComponent<Image> ().enabled = stats.isPlayerEnable [playerIndex];
		transform.FindChild ("CharacteristicPanel").FindChild ("StarImage").gameObject.GetComponent<Image> ().enabled = stats.isPlayerEnable [playerIndex];
		transform.FindChild ("CharacteristicPanel").FindChild ("AttackImage").gameObject.GetComponent<Image> ().enabled = stats.isPlayerEnable [playerIndex];
		transform.FindChild ("CharacteristicPanel").FindChild ("SuperImage").gameObject.GetComponent<Image> ().enabled = stats.isPlayerEnable [playerIndex];

		transform.FindChild ("CharacteristicPanel").FindChild ("HealthPlus").gameObject.GetComponent<Image> ().enabled = stats.isPlayerEnable [playerIndex];
		transform.FindChild ("CharacteristicPanel").FindChild ("StarPlus").gameObject.GetComponent<Image> ().enabled = stats.isPlayerEnable [playerIndex];
		transform.FindChild ("CharacteristicPanel").FindChild ("AttackPlus").gameObject.GetComponent<Image> ().enabled = stats.isPlayerEnable [playerIndex];
		transform.FindChild ("CharacteristicPanel").FindChild ("SuperPlus").gameObject.GetComponent<Image> ().enabled = stats.isPlayerEnable [playerIndex];
		
		GameObject.Find ("BuyHeroButton").GetComponent<Image> ().enabled = !stats.isPlayerEnable [playerIndex];
		GameObject.Find ("BuyHeroText").GetComponent<Text> ().enabled = !stats.isPlayerEnable [playerIndex];
		
		// Every intro image is hidden first so that exactly the selected one stays visible.
		for (int i = 0; i < 3; i++) 
		{
			introImage[i].SetActive(false);
		}
		introImage [playerIndex].SetActive (true);
		// Play is allowed only for an unlocked hero.
		GameObject.Find ("PlayGameButton").GetComponent<Button> ().interactable = stats.isPlayerEnable [playerIndex];
		transform.FindChild ("CurrentSkillImage").gameObject.GetComponent<Image> ().sprite = skillsImages [playerIndex];
		// The skill description is picked by hero and then by the saved language index.
		localization = FileManager.GetLocalizationFromFile ();
		if (playerIndex == 0) 
		{
			transform.FindChild ("CurrentSkillText").gameObject.GetComponent<Text> ().text = localization.currentSkillText1[stats.currentLeanguage];
		}
		else if (playerIndex == 1) 
		{
			transform.FindChild ("CurrentSkillText").gameObject.GetComponent<Text> ().text = localization.currentSkillText2[stats.currentLeanguage];
		}
		else if (playerIndex == 2) 
		{
			transform.FindChild ("CurrentSkillText").gameObject.GetComponent<Text> ().text = localization.currentSkillText3[stats.currentLeanguage];
		}
	}

	public void OnBuyButton()
	{
		stats = FileManager.GetStatsFromFile ();
		// Hero 1 costs 500 and hero 2 costs 1000, while hero 0 only plays the button sound.
		if (playerIndex == 1) 
		{
			if (stats.score < 500) 
			{
				videoPanel.SetActive(true);
				// The shortfall is shown: for example, with 320 coins and hero 1, the text says
				// 500 - 320 = 180 coins.
				GameObject.Find ("VideoBuyText").GetComponent<Text>().text =
					 "Not enough money.\nYou need:  " + (500 - stats.score) + " coins" + ".\nWatch video and get " +stats.rewardCoins+ "coins?";
			} 
			else 
			{
				buyPanel.SetActive (true);
				GameObject.Find ("ConfirmBuyText").GetComponent<Text> ().text = "Buy hero?\nCost: 500 coins";
			}
		} 
		else if (playerIndex == 2) 
		{
			if (stats.score < 1000)
			{
				videoPanel.SetActive(true);
				GameObject.Find ("VideoBuyText").GetComponent<Text>().text =
					"Not enough money.\nYou need:  " + (1000 - stats.score) + " coins" + ".\nWatch video and get " +stats.rewardCoins+ "coins?";
			} 
			else 
			{
				buyPanel.SetActive (true);
				GameObject.Find ("ConfirmBuyText").GetComponent<Text> ().text = "Buy hero?\nCost: 1000 coins";
			}
		}
		audioManager.Play ("button");
	}

	public void Buy()
	{
		stats = FileManager.GetStatsFromFile ();
		// Hero 1 pays 500 and any other index pays 1000. The balance check happened in
		// OnBuyButton, which opens this panel only when the score covers the price.
		if (playerIndex == 1) 
		{
			stats.score -= 500;
		}
		else
		{
			stats.score -= 1000;
		}
		stats.isPlayerEnable [playerIndex] = true;
		FileManager.SaveStats (stats);
		HideBuyPanel ();
		// SetValues is refreshed after saving, so the panel now shows the unlocked hero's skills.
		SetValues ();
		audioManager.Play ("button");
	}

	public void WatchVideo()
	{
		audioManager.Play ("button");
		// The video panel is closed right after the ad is requested.
		FindObjectOfType<AdService> ().ShowVideo ();
		videoPanel.SetActive (false);
	}

	public void HideBuyPanel()
	{
		buyPanel.SetActive (false);
		audioManager.Play ("button");
	}

	public void HideVideoPanel()
	{
		videoPanel.SetActive (false);
		audioManager.Play ("button");
	}
}
