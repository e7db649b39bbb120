// Stand-in for the Unity engine's AsyncOperation: a scene load that waits for allowSceneActivation.
namespace UnityEngine
{
	public class AsyncOperation
	{
		public bool allowSceneActivation = true;
		internal string sceneName;
	}
}
