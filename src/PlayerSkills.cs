using UnityEngine;

/// <summary>
/// Plain data holder for one hero's skill levels; its Start and Update are never called by Unity
/// because the class is not a MonoBehaviour.
/// </summary>
public class PlayerSkills {

	public int healthSkill{get;set;}
	public int starSkill{get;set;}
	public int attackSkill{get;set;}
	public int superSkill{get;set;}
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
