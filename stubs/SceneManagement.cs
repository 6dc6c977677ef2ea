// The Unity engine's stand-in, continued: scenes, and the UI's text.
namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new() { name = Application.active };
        // Takes effect at the end of this frame, after every Update.
        public static void LoadScene(string name) => Application.next = name;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}
