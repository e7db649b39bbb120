using UnityEngine;
using UnityEngine.UI;

public class Loading : MonoBehaviour {

	public bool isLoadingComplite;
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// While the flag is set, scene activation is requested on every frame, from the menu
		// controller if one exists and otherwise from the game manager.
		if (isLoadingComplite) 
		{
			if (FindObjectOfType<MainMenuController> () != null)
			{
				FindObjectOfType<MainMenuController>().AllowSceneActivation();
			}
			else
			{
				FindObjectOfType<GameManager>().AllowSceneActivation();
			}
		}
	}


}
