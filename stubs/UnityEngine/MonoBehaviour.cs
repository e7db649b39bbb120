// Stand-in for the Unity engine's MonoBehaviour: a script that the frame step calls by name.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Resume (this, routine);
		}
	}
}
