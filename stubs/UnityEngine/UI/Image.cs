// Stand-in for the Unity engine's UI Image.
using System;

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		float fill = 1f;

		public float fillAmount
		{
			get { return fill; }
			set { fill = Math.Clamp (value, 0f, 1f); }
		}
	}
}
