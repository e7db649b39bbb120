// Stand-in for the Unity engine's UI Button.
using System;

namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		/// <summary>
		/// A plain field in this stub; in Unity, setting interactable also updates the button's
		/// visual state.
		/// </summary>
		public bool interactable = true;
		public ButtonClickedEvent onClick = new ButtonClickedEvent ();

		public class ButtonClickedEvent
		{
			Action listeners;

			public void AddListener (Action call)
			{
				listeners += call;
			}

			public void Invoke ()
			{
				listeners?.Invoke ();
			}
		}
	}
}
