/*
 * Base for buttons. OnEnterSence loads a scene by name, and OnClick is an empty hook for
 * subclasses to override.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BaseButton : MonoBehaviour
{
    public virtual void OnEnterSence(string senceName)
    {
        SceneManager.LoadScene(senceName);
    }

    public virtual void OnClick()
    {
    }
}
