// Stand-in for the Unity engine's AudioSource. There is no sound device: it writes the name of what it plays to the log.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public void PlayOneShot (AudioClip clip)
		{
			Debug.Log ("play " + clip.name);
		}
	}
}
