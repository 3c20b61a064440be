/*
 * Base of the managers: the first live instance becomes Instance and keeps it, so a second copy
 * never takes over, while a copy that wakes after the first was destroyed does.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    public static T Instance { get; private set; }

    protected virtual void Awake()
    {
        if (Instance == null)
        {
            Instance = this as T;
        }
    }
}
