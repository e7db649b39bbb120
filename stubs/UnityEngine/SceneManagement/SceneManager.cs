// Stand-in for the Unity engine's SceneManager: the loaded scene replaces the current one at the end of a frame in which its activation is allowed.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static AsyncOperation LoadSceneAsync (string sceneName)
		{
			Engine.loading = new AsyncOperation { sceneName = sceneName };
			return Engine.loading;
		}
	}
}
