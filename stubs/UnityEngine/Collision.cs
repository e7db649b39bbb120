// Stand-in for the Unity engine's Collision: what a collider met.
namespace UnityEngine
{
	public class Collision
	{
		public GameObject gameObject;
	}
}
