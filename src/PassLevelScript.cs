using UnityEngine;

public class PassLevelScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Reacts only to Player-tagged colliders and currently does nothing.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player") 
		{

		}
	}
}
