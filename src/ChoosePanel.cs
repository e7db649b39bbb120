/*
 * A hero-select panel. Left and right buttons step playerIndex from 0 to 3 and swap the choose
 * button's sprite. Choosing a hero that is still locked opens the pay panel and remembers its
 * price. Confirming the purchase subtracts that price from the saved score, unlocks the hero and
 * saves the stats.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChoosePanel : MonoBehaviour {

	Stats stats;
	AudioManager audioManager;
	GameObject payPanel;
	Button chooseButton;
	public Sprite[] buttonImages;
	public int[] price;
	int playerPrice;
	public int playerIndex = 0;

	// Use this for initialization
	void Start () {
		audioManager = FindObjectOfType<AudioManager> ();
		// The panel is looked up before it is deactivated, because GameObject.Find cannot find
		// inactive objects.
		payPanel = GameObject.Find ("PayPanel");
		payPanel.SetActive (false);
		chooseButton = GameObject.Find("ChooseButton").GetComponent<Button>();
		chooseButton.onClick.AddListener (ChoosePlayer);
	}
	
	// Update is called once per frame
	void Update () {
		// The arrow buttons are disabled at the ends, 0 and 3, which keeps SlidePanel from
		// stepping buttonImages out of range.
		if (playerIndex == 0) 
		{
			GameObject.Find ("LeftButton").GetComponent<Button> ().interactable = false;
		} 
		else 
		{
			GameObject.Find ("LeftButton").GetComponent<Button> ().interactable = true;
		}

		if (playerIndex == 3) 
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
		// "right" decreases the index and any other string increases it.
		if (side == "right")
		{
			playerIndex--;
		}
		else
		{
			playerIndex++;
		}
		transform.FindChild ("ChooseButton").gameObject.GetComponent<Image> ().sprite = buttonImages [playerIndex];
		audioManager.Play ("button");
	}

	public void ChoosePlayer()
	{
		stats = FileManager.GetStatsFromFile ();
		FileManager.SaveStats (stats);

		if (!stats.isPlayerEnable [playerIndex]) 
		{
			payPanel.SetActive (true);
			// The price stored here is what BuyPlayer subtracts, so ChoosePlayer must run first.
			playerPrice = price [playerIndex];
			audioManager.Play ("button");
		}
		else
		{
			
		}
	}

	public void BuyPlayer()
	{
		stats = FileManager.GetStatsFromFile ();
		// The score is not compared with the price here.
		stats.score -= playerPrice;
		stats.isPlayerEnable [playerIndex] = true;
		FileManager.SaveStats (stats);
		HidePayPanel ();
		audioManager.Play ("buy");
	}

	public void HidePayPanel()
	{
		payPanel.SetActive (false);
		audioManager.Play ("button");
	}




}
