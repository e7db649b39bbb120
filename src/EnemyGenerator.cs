using UnityEngine;

public class EnemyGenerator : MonoBehaviour {

	// Added to each enemy's health when it starts; set in the scene.
	public int healthCoef;
}
