/*
 * Reacts to collisions. When an object tagged center_of_mass touches this platform, the Animator
 * on its child Indicator receives the "indicator" trigger.
 */
using UnityEngine;
using System.Collections;

public class Platform : MonoBehaviour {

	bool isEnable;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "Player")
		{

		}
		if (col.gameObject.tag == "center_of_mass") 
		{
			// This throws if the platform has no child named Indicator with an Animator.
			transform.FindChild("Indicator").gameObject.GetComponent<Animator>().SetTrigger("indicator");
		}
	}

	void OnCollisionExit (Collision col)
	{
		if (col.gameObject.tag == "center_of_mass") 
		{
		}
	}

	IEnumerator WaitAndDestroyIndicator()
	{
		yield return new WaitForSeconds (0.5f);
		if (transform.FindChild("Indicator").gameObject.activeSelf)
		{
			Destroy(transform.FindChild("Indicator").gameObject);
		}
	}
}
