// A stand-in for the Unity engine's UI, navigation and scene modules, with only the members that
// the scripts, the example and the tests call.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Scrollbar : Component
    {
        float handle;

        public float size { get => handle; set => handle = Mathf.Clamp(value, 0, 1); }
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Component
    {
        public Vector3 destination;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene;

        // There are no scene files: the scene is emptied and the name that was asked for is kept.
        public static void LoadScene(string sceneName)
        {
            System.Array.ForEach(Engine.scene.ToArray(), Object.Destroy);
            loadedScene = sceneName;
        }
    }
}
