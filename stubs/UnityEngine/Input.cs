// Stand-in for the Unity engine's Input: the keys the host holds down for one frame.
namespace UnityEngine
{
	public static class Input
	{
		public static bool GetKeyDown (KeyCode key)
		{
			return Engine.keys.Contains (key);
		}
	}
}
