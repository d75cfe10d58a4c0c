// Stand-in for the Unity engine: its scene manager and the UI parts that src/ and the scenes use.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) => Player.next = sceneBuildIndex;
        public static Scene GetActiveScene() => new Scene { buildIndex = Player.buildIndex };
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    /// <summary>
    /// A scene sets what onClick calls, as Unity's scenes wire the scripts' handlers to buttons.
    /// </summary>
    public class Button : Component
    {
        public System.Action onClick;
    }
}
