// Stand-in for the Unity engine (not the engine's code): scenes. A scene is built by the code the
// host registered under its name (EngineHost.RegisterScene); loading one destroys the objects of
// the scene before, except those kept with DontDestroyOnLoad.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		readonly string m_Name;

		internal Scene(string name)
		{
			m_Name = name;
		}

		public string name
		{
			get { return m_Name ?? string.Empty; }
		}
	}

	public class SceneManager
	{
		static string s_ActiveScene = string.Empty;

		public static Scene GetActiveScene()
		{
			return new Scene(s_ActiveScene);
		}

		// Outside a frame the scene loads at once; inside one, at the end of that frame.
		public static void LoadScene(string sceneName)
		{
			EngineHost.LoadScene(sceneName);
		}

		internal static void SetActive(string name)
		{
			s_ActiveScene = name;
		}
	}
}
