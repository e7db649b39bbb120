// Stand-in for the Unity engine's Collider: a box along the world axes around the object's position.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
		// Before the object's own scale.
		public Vector3 size = new Vector3 (1f, 1f, 1f);

		internal Vector3 min
		{
			get { return transform.position - Vector3.Scale (size, transform.localScale) * 0.5f; }
		}

		internal Vector3 max
		{
			get { return transform.position + Vector3.Scale (size, transform.localScale) * 0.5f; }
		}

		internal bool Touches (Collider other)
		{
			for (int i = 0; i < 3; i++)
			{
				if (min[i] >= other.max[i] || other.min[i] >= max[i])
				{
					return false;
				}
			}
			return true;
		}
	}
}
