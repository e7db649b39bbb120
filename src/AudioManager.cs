using UnityEngine;

/// <summary>
/// Plays the clip of a given name through the AudioSource beside it.
/// </summary>
public class AudioManager : MonoBehaviour {

	public AudioClip[] clips;

	public void Play (string clipName)
	{
		foreach (AudioClip clip in clips)
		{
			if (clip.name == clipName)
			{
				GetComponent<AudioSource> ().PlayOneShot (clip);
			}
		}
	}
}
