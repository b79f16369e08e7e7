// Stand-in for the Unity engine's UI and scene loading: components with no drawing.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour { }

    public class Button : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The name of the scene last loaded, for the host to read; no scene is written here, so it loads empty.</summary>
        public static string loadedScene { get; internal set; }

        public static void LoadScene(string sceneName)
        {
            Engine.Unload();
            loadedScene = sceneName;
        }
    }
}
