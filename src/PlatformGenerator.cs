/*
 * Builds the track piece by piece. Each call clones a random prefab at its own x and y, places it
 * at posZ, then advances posZ.
 */
using UnityEngine;

public class PlatformGenerator : MonoBehaviour {

	public GameObject[] maps;
	GameObject platform;
	float posZ = 4.715f;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	
	}

	public void GenerateMap()
	{
		int rand = Random.Range (0, maps.Length);
		platform = GameObject.Instantiate(maps[rand],new Vector3(maps[rand].transform.position.x,maps[rand].transform.position.y,posZ)
		                                  , maps[rand].transform.rotation) as GameObject;
		// For example, the first piece sits at z 4.715 and the second at 10.825.
		posZ += 6.11f;
	}
}
