using UnityEngine;

/// <summary>
/// Base for scripts the scene holds once. Instance is looked up on every call, so a destroyed or
/// unloaded T is never handed out.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    public static T Instance
    {
        get
        {
            return FindObjectOfType<T>();
        }
    }
}
