using System.Linq;
using UnityEngine;

/// <summary>
/// One live instance per type, set at Awake. Before that it is looked up in the scene, since the
/// order in which objects wake is not fixed.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : Singleton<T>
{
    static T instance;

    public static T Instance
    {
        get
        {
            if (!instance)
            {
                instance = FindObjectsOfType<T>().FirstOrDefault();
            }
            return instance;
        }
    }

    void Awake()
    {
        instance = (T)this;
        SingletonAwake();
    }

    protected virtual void SingletonAwake()
    {
    }
}
