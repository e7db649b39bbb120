// Stand-in for the Unity engine's Animator. Clips are assets, and what they do is the host's part: this records the last trigger set.
namespace UnityEngine
{
	public class Animator : Behaviour
	{
		public string trigger;

		public void SetTrigger (string name)
		{
			trigger = name;
		}
	}
}
