// Stand-in for the Unity engine's scene manager: not the engine. A load takes effect at the end of
// the frame, through the builder that the host program registered for that name. See README.md.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene() => new Scene { name = EngineHost.ActiveScene };

		public static void LoadScene(string sceneName) { EngineHost.RequestLoad(sceneName); }
	}
}
