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

	/// <summary>
	/// Unity invokes trigger callbacks by exact name, so this method is called only if something
	/// calls it directly.
	/// </summary>
	void OnTriggetEnter(Collider col)
	{
		if (col.gameObject.tag == "Enemy") {
			Debug.Log ("**");

		}
	}
}
