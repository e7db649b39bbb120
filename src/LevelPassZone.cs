using UnityEngine;

public class LevelPassZone : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only logs when the player collides with it.
	/// </summary>
	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "Player") 
		{
			Debug.Log ("pass level");
		}
	}
}
