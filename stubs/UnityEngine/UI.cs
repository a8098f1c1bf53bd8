// Stand-in for the Unity engine (a host program, not rebuilt): the uGUI components of
// UnityEngine.UI and the scene loading of UnityEngine.SceneManagement that the scripts use.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = string.Empty;
    }

    public class Scrollbar : MonoBehaviour
    {
    }

    public class GridLayoutGroup : MonoBehaviour
    {
    }

    public class ScrollRect : MonoBehaviour
    {
        public float verticalNormalizedPosition;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Application.LoadLevel(sceneName);
        }
    }
}
