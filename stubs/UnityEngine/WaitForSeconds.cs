// Stand-in for the Unity engine's WaitForSeconds: holds a coroutine for game time.
namespace UnityEngine
{
	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}
}
