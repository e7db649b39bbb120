// Stand-in for the Unity engine's Time, set by the frame step.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float time;
	}
}
