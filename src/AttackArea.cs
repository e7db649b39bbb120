using UnityEngine;

/// <summary>
/// Trigger handler for the attack area; it only logs when it touches an Enemy-tagged collider.
/// </summary>
public class AttackArea : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Enemy") {
			Debug.Log ("**");

		}
	}
}
