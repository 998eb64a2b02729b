// Stand-in for Unity's UI and scene loading: what the scripts in src/ call, and the scene last loaded.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Slider : Component
    {
        public float value;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static object lastLoaded;

        public static void LoadScene(string sceneName) => Load(sceneName);
        public static void LoadScene(int sceneBuildIndex) => Load(sceneBuildIndex);

        static void Load(object scene)
        {
            lastLoaded = scene;
            Object.scene.Clear();
        }
    }
}
