using UnityEngine;

public class Coin : MonoBehaviour {
	
	GameManager gameManager;
	// Use this for initialization
	void Start () {
		gameManager = FindObjectOfType<GameManager> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Touching the player counts exactly one coin and then removes this object.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player") 
		{
			gameManager.AddCoins(1);
			Destroy(this.gameObject);
		}
	}
}
