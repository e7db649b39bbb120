/*
 * The player character in a run. While the game is started, it moves forward each frame unless a
 * linecast on the Enemy layer finds an enemy ahead. Space triggers a normal attack and A triggers
 * a full attack. Each attack has a cooldown shortened by the current map's starSkill. The statics
 * health, inEnemyArea, isAttack and isFullAttack are shared with Enemy, which reads the attack
 * flags on hit and clears them when it dies.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Player : MonoBehaviour {

	public Transform beginPointForCheck;
	public Transform endPointForCheck;
	public static float health = 100f; 
	Image playerHealth;
	Vector3 movement;
	public GameObject cameraObject;
	GameManager gameManager;
	Stats stats;
	AudioManager audioManager;
	public float speed;
	public bool isLevelPass;
	public static bool inEnemyArea;
	public static bool isAttack;
	public static bool isFullAttack;
	public static bool isEnableFullAttack;
	bool isInterval;
	bool isFullInterval;
	public GameObject skill;
	GameObject skillObject;
	float interval = 1.5f;
	public GameObject bloom;
	GameObject bloomObject;
	
	// Use this for initialization
	void Start () {
		// The statics outlive this object, so they are reset here before healthSkill adds 10 per
		// level: level 2 gives 120 health.
		health = 100f;
		inEnemyArea = false;
		isAttack = false;
		isFullAttack = false;
		audioManager = FindObjectOfType<AudioManager> ();
		gameManager = FindObjectOfType<GameManager> ();
		stats = FileManager.GetStatsFromFile ();
		health += stats.playerSkills [stats.currentMap].healthSkill * 10;
		playerHealth = GameObject.Find ("HealthImage").GetComponent<Image>();
		movement = new Vector3 (0, 0.02f, 0f);
	}

	// Update is called once per frame
	void Update () {
		if (GameManager.isStarted) 
		{
			CheckEnemy ();
			if (Input.GetKeyDown (KeyCode.A)) 
			{
				FullAttack ();
			}
			if (Input.GetKeyDown (KeyCode.Space)) 
			{
				Attack ();
				
			}
			// While an enemy is ahead, the translation is zero and the player stands still.
			if (!inEnemyArea)
			{
				transform.Translate (movement * speed);
			}
			else
			{
				transform.Translate (movement * 0f);
			}
		}
		Debug.Log (health);
	}

	private void CheckEnemy()
	{
		Debug.DrawLine(beginPointForCheck.position, endPointForCheck.position, Color.green);
		inEnemyArea = Physics.Linecast(beginPointForCheck.position, endPointForCheck.position, (1 << LayerMask.NameToLayer ("Enemy")));
	}

	public void Attack()
	{
		// isInterval is set inside SetInterval before its first yield, so a second press in the
		// same frame is already blocked.
		if (!isInterval) 
		{
			isAttack = true;
			GetComponent<Animator> ().SetTrigger ("attack");
			StartCoroutine (SetInterval ());
			audioManager.Play("hero_attack");
		}
	}

	public void FullAttack()
	{
		if (!isFullInterval) 
		{
			isFullAttack = true;
			if (skill != null)
			{
				// The skill effect spawns at x = 0, one unit ahead, and is removed after 1 s.
				skillObject = Instantiate (skill, new Vector3 (0f, transform.position.y, transform.position.z + 1f), skill.transform.rotation) as GameObject;
				Destroy (skillObject, 1f);
			}
			
			StartCoroutine (WaitAndFullAttack ());
			audioManager.Play("hero_full_attack");
		}
	}

	public void Hitting()
	{

	}

	IEnumerator WaitAndFullAttack()
	{
		yield return new WaitForSeconds (0.01f);
		FileManager.GetStatsFromFile ();

		GetComponent<Animator> ().SetTrigger ("full_attack");
		// isFullAttack stays true for 0.5 s, which is the window in which touching an enemy kills
		// it.
		StartCoroutine (DisableIsAttack ());
		StartCoroutine (SetFullInterval ());
	}

	IEnumerator SetFullIntervalEnable()
	{
		isEnableFullAttack = true;
		yield return new WaitForSeconds(1.5f);
		isEnableFullAttack = false;
	}

	IEnumerator SetInterval()
	{
		isInterval = true;
		stats = FileManager.GetStatsFromFile ();
		// Example: a starSkill of 2 gives a 1.5 / 3 = 0.5 s cooldown.
		yield return new WaitForSeconds (interval/(stats.playerSkills [stats.currentMap].starSkill + 1));
		isInterval = false;
	}

	IEnumerator SetFullInterval()
	{
		isFullInterval = true;
		stats = FileManager.GetStatsFromFile ();
		// The full attack cooldown is ten times longer, so a starSkill of 0 gives 15 s.
		yield return new WaitForSeconds (interval * 10/(stats.playerSkills [stats.currentMap].starSkill + 1));
		isFullInterval = false;
	}

	IEnumerator DisableIsAttack()
	{
		yield return new WaitForSeconds (0.5f);
		isFullAttack = false;
	}

	public void GameOver()
	{
		GetComponent<Animator> ().SetTrigger ("death");
		// Zero speed stops the forward translation.
		speed = 0f;
	}

	public void InitHealthBar()
	{
		// The bar fraction is health / 100, so 50 health shows half.
		playerHealth.fillAmount = health / 100f;
	}
}
