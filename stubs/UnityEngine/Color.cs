// Stand-in for the Unity engine's Color; nothing is drawn.
namespace UnityEngine
{
	public struct Color
	{
		public static Color green;
	}
}
