// Stand-in for the Unity engine: SceneManager, loading the scenes the host registered.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(int sceneBuildIndex) { Host.LoadScene(sceneBuildIndex); }
	}
}
