using UnityEngine;

public class PlatformCheck : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Each time the player enters this trigger, another track piece is added ahead.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player") 
		{
			FindObjectOfType<PlatformGenerator>().GenerateMap();
		}
	}
}
