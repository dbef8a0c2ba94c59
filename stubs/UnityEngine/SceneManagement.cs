// Stand-in for Unity's SceneManager: the load takes effect at the end of the frame (Engine.cs).
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene (string sceneName)
		{
			Engine.LoadScene (sceneName);
		}

		public static void LoadScene (int sceneBuildIndex)
		{
			Engine.LoadScene (sceneBuildIndex);
		}
	}
}
