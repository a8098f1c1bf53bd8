using UnityEngine;

/// <summary>
/// Base of the scene's managers: Instance is the scene's live T, or null where the scene has none.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (Singleton<T>.instance == null)
            {
                Singleton<T>.instance = UnityEngine.Object.FindObjectOfType<T>();
            }
            return Singleton<T>.instance;
        }
    }
}
