// Stand-in for the Unity engine's UI Text.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
