/*
 * An enemy that walks toward the player and stops once another enemy or the player crosses the
 * line between its two check points. While the player is on that line, it hurts the player once a
 * second. Its health drops when trigger contacts with Player_attack objects coincide with Player's
 * static attack flags. When it dies it plays an animation and resets those flags. It then credits
 * coins scaled by distance and removes itself 0.4 s later.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Enemy : MonoBehaviour {

	public int index;
	GameManager gameManager;
	public Transform beginPointForCheck;
	public Transform endPointForCheck;
	Vector3 target;
	float timer;
	public bool isPlayerArea;
	public bool isAnotherEnemyArea;
	Player player;
	public float damage;
	public int health;
	public int fullHealth;
	float timeToIncrement = 5f;
	Image healthImage;
	public bool isAlive = true;
	public GameObject coins;
	GameObject coinsObject;
	Stats stats;
	bool moveOnPlayer = true;
	AudioManager audioManager;

	// Use this for initialization
	void Start () {
		audioManager = FindObjectOfType<AudioManager> ();
		// fullHealth is taken after the EnemyGenerator bonus is added, so the health bar starts
		// full.
		health += FindObjectOfType<EnemyGenerator> ().healthCoef;
		fullHealth = health;
		healthImage = transform.FindChild ("Canvas").FindChild ("HealthImage").gameObject.GetComponent<Image> ();
		player = FindObjectOfType<Player> ();
		gameManager = FindObjectOfType<GameManager> ();
		// The first stop is two units before the spawn z, at x = 0, reached at 1.5 times the
		// player's speed.
		target = new Vector3 (0f, transform.position.y, transform.position.z - 2f);
		timer = 1f;
		InitHealthImage ();
	}
	
	// Update is called once per frame
	void Update () {
		if (GameManager.isStarted && isAlive) 
		{
			if (transform.position.z > target.z)
			{
				transform.position = Vector3.MoveTowards(transform.position, target,Time.deltaTime * player.speed*1.5f);
			}
			else if(moveOnPlayer)
			{
				// Past that point it keeps stepping toward lower z. moveOnPlayer holds the result
				// of the previous frame's checks.
				transform.position = Vector3.MoveTowards(transform.position, new Vector3(transform.position.x, transform.position.y, transform.position.z -3f),Time.deltaTime * player.speed*1.5f);
			}
			// CheckEnemy runs first because it can set moveOnPlayer back to true, and CheckPlayer
			// can then force it to false when the player is in range.
			CheckEnemy ();
			CheckPlayer ();
			if (isPlayerArea) 
			{
				// The timer counts down only while the player is in range. The first shot comes
				// after one second of contact, then one shot each second.
				if(timer < 0 )
				{
					Shooting ();
				}
				else
				{
					timer -= Time.deltaTime;
				}
			}
			// Every 5 s of active time adds 0.1 damage, so for example 2 becomes 2.1.
			if (timeToIncrement < 0)
			{
				IncrementDamage();
			}
			else
			{
				timeToIncrement -= Time.deltaTime;
			}
		}
	}

	void IncrementDamage()
	{
		damage += 0.1f;
		timeToIncrement = 5f;
	}

	public void InitHealthImage()
	{
		// The cast to float avoids integer division: 15 of 30 gives a fill of 0.5.
		healthImage.fillAmount = (float)health / fullHealth;
	}

	private void CheckPlayer()
	{
		Debug.DrawLine(beginPointForCheck.position,endPointForCheck.position, Color.green);
		isPlayerArea = Physics.Linecast(beginPointForCheck.position, endPointForCheck.position, (1 << LayerMask.NameToLayer ("Player")));
		if (isPlayerArea) 
		{
			moveOnPlayer = false;
		}
	}

	public void CheckEnemy ()
	{
		isAnotherEnemyArea = Physics.Linecast (beginPointForCheck.position, endPointForCheck.position, (1 << LayerMask.NameToLayer ("Enemy")));
		if (isAnotherEnemyArea) 
		{
			moveOnPlayer = false;
		}
		else
		{
			moveOnPlayer = true;
		}
	}

	public void Shooting()
	{
		gameManager.PlayerDamage (damage);
		timer = 1f;
	}

	public void Damage()
	{
		stats = FileManager.GetStatsFromFile ();
		// For example, an attackSkill of 3 removes 10 health per hit. The sound played is named
		// after index.
		health -= 7 + stats.playerSkills[stats.currentMap].attackSkill;
		InitHealthImage ();
		if (health <= 0) 
		{
			Death ();
		}
		audioManager.Play (index.ToString());
	}

	public void SuperDamage()
	{
		stats = FileManager.GetStatsFromFile ();
		// A superSkill of 0 removes 3 health, and a superSkill of 2 removes 9.
		health -= (stats.playerSkills[stats.currentMap].superSkill + 1) * 3;
		InitHealthImage ();
		if (health <= 0) 
		{
			Death ();
		}
	}

	public void Death()
	{
		isAlive = false;
		healthImage.enabled = false;
		GetComponent<Animator> ().enabled = true;
		GetComponent<Animator> ().SetTrigger ("death");
		gameManager.AddDeathEnemy ();
		// These statics are shared with Player, which reads them to decide whether it is blocked
		// or attacking.
		Player.inEnemyArea = false;
		Player.isAttack = false;
		Player.isFullAttack = false;
		// For example, a distance of 100 gives 100/20 = 5, so 5*2+2 = 12 coins. The spawned
		// objects are destroyed after 1 s, and the count is credited directly through AddCoins.
		int coinsCount = System.Convert.ToInt32 (gameManager.distance / 20f) * 2 + 2;
		for (int i = 0;i < coinsCount;i++)
		{
			coinsObject = Instantiate (coins, new Vector3(transform.position.x + Random.Range(-0.2f,0.2f),transform.position.y,
			                                              transform.position.z + Random.Range(0.2f,0.5f)), coins.transform.rotation) as GameObject;
			Destroy (coinsObject, 1f);
		}
		gameManager.AddCoins (coinsCount);
		StartCoroutine (WaitAndDeath ());
	}

	IEnumerator WaitAndDeath()
	{
		yield return new WaitForSeconds (0.4f);
		Destroy (gameObject);
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player_attack" && isAlive) 
		{
			Debug.Log("DAMAGE111");
			// A normal attack goes through Damage. If only the full-attack flag is set, the enemy
			// dies at once and the hitting object is shrunk to zero scale.
			if (Player.isAttack)
			{
				Debug.Log ("DAMAGE");
				Damage ();
				
			}
			else if (Player.isFullAttack)
			{
				Death ();
				col.gameObject.transform.localScale = new Vector3(0,0,0);
			}
		}
	}


}
