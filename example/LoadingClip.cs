// The host's part: the Loading screen's animation, which lets the next scene in once the screen has been shown.
using UnityEngine;

public class LoadingClip : MonoBehaviour {

	void Update () {
		GetComponent<Loading> ().isLoadingComplite = true;
	}
}
