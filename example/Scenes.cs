// The host's part: builds the scenes Menu, Heroes and Game the way their scene files would hold them.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {

	public static void Register ()
	{
		Engine.scenes["Menu"] = Menu;
		Engine.scenes["Heroes"] = Heroes;
		Engine.scenes["Game"] = Game;
	}

	static void Menu ()
	{
		Shared ();
		MainMenuController controller = Add<MainMenuController> ("MainMenuController");
		controller.loading = Loading ();
		Add<AdService> ("AdService");
		PlayPanel panel = Add<PlayPanel> ("PlayPanel");
		GameObject characteristics = Make ("CharacteristicPanel", panel.gameObject);
		foreach (string skill in new[] { "Health", "Star", "Attack", "Super" })
		{
			Add<Text> (skill + "SkillText", characteristics);
			Add<Image> (skill + "Image", characteristics);
			Add<Image> (skill + "Plus", characteristics);
		}
		Add<Image> ("CurrentSkillImage", panel.gameObject);
		Add<Text> ("CurrentSkillText", panel.gameObject);
		panel.skillsImages = Sprites ("SkillImage", 3);
		panel.introImage = Array.ConvertAll (Sprites ("IntroImage", 3), intro => Add<Image> (intro.name).gameObject);
		Arrows (panel.SlidePanel);
		Button ("BuyHeroButton", panel.OnBuyButton);
		Add<Text> ("BuyHeroText");
		GameObject buyPanel = Make ("BuyPanel");
		Add<Text> ("ConfirmBuyText", buyPanel);
		Button ("BuyButton", panel.Buy, buyPanel);
		Button ("CancelBuyButton", panel.HideBuyPanel, buyPanel);
		GameObject videoPanel = Make ("VideoPanelFromBuyHero");
		Add<Text> ("VideoBuyText", videoPanel);
		Button ("WatchVideoButton", panel.WatchVideo, videoPanel);
		Button ("CancelVideoButton", panel.HideVideoPanel, videoPanel);
		Button ("PlayGameButton", controller.PlayGame);
	}

	static void Heroes ()
	{
		Shared ();
		ChoosePanel panel = Add<ChoosePanel> ("ChoosePanel");
		panel.buttonImages = Sprites ("HeroButton", 4);
		panel.price = new[] { 0, 500, 1000, 1500 };
		// ChoosePanel adds its own listener.
		Button ("ChooseButton", null, panel.gameObject).GetComponent<Image> ().sprite = panel.buttonImages[0];
		GameObject payPanel = Make ("PayPanel");
		Button ("BuyPlayerButton", panel.BuyPlayer, payPanel);
		Button ("ClosePayButton", panel.HidePayPanel, payPanel);
		Arrows (panel.SlidePanel);
	}

	static void Game ()
	{
		// Player looks up the first HealthImage: the HUD's comes before any enemy's.
		Add<Image> ("HealthImage");
		Shared ();
		Add<BestDistance> ("BestDistanceText").gameObject.AddComponent<Text> ();
		Add<ReachargeImage> ("RechargeImage").gameObject.AddComponent<Image> ();
		Add<GameManager> ("GameManager").loading = Loading ();
		Add<EnemyGenerator> ("EnemyGenerator").healthCoef = 5;
		GameObject piece = Piece ();
		Add<PlatformGenerator> ("PlatformGenerator").maps = new[] { piece };
		UnityEngine.Object.Instantiate (piece, new Vector3 (0f, 0f, -1.395f), piece.transform.rotation);
		Box ("LevelPassZone", null, new Vector3 (0f, 0f, -3.5f), new Vector3 (3f, 2f, 0.2f)).AddComponent<LevelPassZone> ();
		// Local y runs along the track.
		GameObject hero = Box ("Player", null, new Vector3 (0f, 0f, -4.5f), new Vector3 (0.5f, 1f, 0.5f));
		hero.transform.localRotation = Quaternion.Euler (90f, 0f, 0f);
		hero.tag = "Player";
		hero.layer = LayerMask.NameToLayer ("Player");
		hero.AddComponent<Animator> ();
		Player player = hero.AddComponent<Player> ();
		player.speed = 5f;
		player.beginPointForCheck = hero.transform;
		player.endPointForCheck = Make ("EndPoint", hero, new Vector3 (0f, 0.8f, 0f)).transform;
		player.skill = Prefab ("SkillEffect");
		GameObject area = Box ("AttackArea", hero, new Vector3 (), new Vector3 (0.6f, 0.6f, 0.6f), true);
		area.tag = "Player_attack";
		area.AddComponent<AttackArea> ();
		hero.AddComponent<AttackClip> ().area = area.transform;
		Box ("CenterOfMass", hero, new Vector3 (0f, 0f, 0.3f), new Vector3 (0.2f, 0.2f, 0.2f)).tag = "center_of_mass";
	}

	// A piece of track 6.11 long, made as a prefab.
	static GameObject Piece ()
	{
		GameObject piece = new GameObject ("MapPiece");
		GameObject platform = Box ("Platform", piece, new Vector3 (0f, -0.5f, 0f), new Vector3 (3f, 0.6f, 6.11f));
		platform.AddComponent<Platform> ();
		Add<Animator> ("Indicator", platform);
		Box ("PlatformCheck", piece, new Vector3 (0f, 0f, -2.5f), new Vector3 (3f, 2f, 0.2f), true).AddComponent<PlatformCheck> ();
		Box ("Coin", piece, new Vector3 (0f, 0f, -2f), new Vector3 (0.3f, 0.3f, 0.3f), true).AddComponent<Coin> ();
		GameObject body = Box ("Enemy", piece, new Vector3 (0f, 0f, 2f), new Vector3 (0.5f, 1f, 0.5f));
		body.tag = "Enemy";
		body.layer = LayerMask.NameToLayer ("Enemy");
		body.AddComponent<Animator> ();
		Enemy enemy = body.AddComponent<Enemy> ();
		enemy.health = 20;
		enemy.damage = 10f;
		enemy.beginPointForCheck = body.transform;
		enemy.endPointForCheck = Make ("EndPoint", body, new Vector3 (0f, 0f, -0.8f)).transform;
		enemy.coins = Prefab ("CoinDrop");
		Add<Image> ("HealthImage", Make ("Canvas", body));
		Engine.Remove (piece);
		return piece;
	}

	// What every scene has: the sounds and the saved coins.
	static void Shared ()
	{
		AudioManager audio = Add<AudioManager> ("AudioManager");
		audio.gameObject.AddComponent<AudioSource> ();
		audio.clips = Array.ConvertAll (new[] { "button", "buy", "hero_attack", "hero_full_attack", "0" }, clip => new AudioClip { name = clip });
		Add<CoinsAmount> ("CoinsText").gameObject.AddComponent<Text> ();
	}

	static GameObject Loading ()
	{
		Loading loading = Add<Loading> ("Loading");
		loading.gameObject.AddComponent<LoadingClip> ();
		loading.gameObject.SetActive (false);
		return loading.gameObject;
	}

	// LeftButton lowers the index, which SlidePanel does with "right".
	static void Arrows (Action<string> slide)
	{
		Button ("LeftButton", () => slide ("right"));
		Button ("RightButton", () => slide ("left"));
	}

	static Button Button (string name, Action click, GameObject parent = null)
	{
		Button button = Add<Image> (name, parent).gameObject.AddComponent<Button> ();
		button.onClick.AddListener (click);
		return button;
	}

	static Sprite[] Sprites (string name, int count)
	{
		Sprite[] sprites = new Sprite[count];
		for (int i = 0; i < count; i++)
		{
			sprites[i] = new Sprite { name = name + i };
		}
		return sprites;
	}

	static GameObject Prefab (string name)
	{
		GameObject prefab = new GameObject (name);
		Engine.Remove (prefab);
		return prefab;
	}

	static GameObject Box (string name, GameObject parent, Vector3 position, Vector3 size, bool trigger = false)
	{
		Collider box = Add<Collider> (name, parent, position);
		box.size = size;
		box.isTrigger = trigger;
		return box.gameObject;
	}

	static T Add<T> (string name, GameObject parent = null, Vector3 position = new Vector3 ()) where T : Component, new ()
	{
		return Make (name, parent, position).AddComponent<T> ();
	}

	static GameObject Make (string name, GameObject parent = null, Vector3 position = new Vector3 ())
	{
		GameObject made = new GameObject (name);
		made.transform.localPosition = position;
		if (parent != null)
		{
			made.transform.SetParent (parent.transform);
		}
		return made;
	}
}
