using UnityEngine;

/// <summary>
/// The first read of instance creates the one object of T and runs ComponentInit once, so callers
/// need no scene set up.
/// </summary>
public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{
    private static T _instance;

    public static T instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GameObject(typeof(T).Name).AddComponent<T>();
                _instance.ComponentInit();
            }
            return _instance;
        }
    }

    public virtual void ComponentInit()
    {
    }
}
