// Stand-in for the Unity engine's Physics: line casts against collider boxes.
using System;

namespace UnityEngine
{
	public static class Physics
	{
		// Whether the line crosses the box of a collider on one of the masked layers; a box that the line starts inside is not hit.
		public static bool Linecast (Vector3 start, Vector3 end, int layerMask)
		{
			foreach (Collider collider in Engine.Active<Collider> ())
			{
				if ((layerMask & 1 << collider.gameObject.layer) != 0 && Crosses (collider.min, collider.max, start, end))
				{
					return true;
				}
			}
			return false;
		}

		static bool Crosses (Vector3 min, Vector3 max, Vector3 start, Vector3 end)
		{
			float enter = 0f;
			float exit = 1f;
			bool inside = true;
			for (int i = 0; i < 3; i++)
			{
				inside &= start[i] > min[i] && start[i] < max[i];
				float toMin = (min[i] - start[i]) / (end[i] - start[i]);
				float toMax = (max[i] - start[i]) / (end[i] - start[i]);
				enter = Math.Max (enter, Math.Min (toMin, toMax));
				exit = Math.Min (exit, Math.Max (toMin, toMax));
			}
			return !inside && enter <= exit;
		}
	}
}
