// Stand-in for the Unity engine's LayerMask, with the layers the game names.
using System;

namespace UnityEngine
{
	public struct LayerMask
	{
		static readonly string[] layers = { "Default", "Player", "Enemy" };

		public static int NameToLayer (string layerName)
		{
			return Array.IndexOf (layers, layerName);
		}
	}
}
