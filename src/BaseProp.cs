/*
 * Base for interactive props. Start tags the object "Interaction", and the helpers forward panel
 * lookup, opening and closing to UIGameManager. A subclass registers an action, and
 * EnterRegistAction hands it to UIGameManager.enterAction. PlayActionEvent acts only when the game
 * has started and the selected item grid holds the item with the given id. By default it takes
 * that item away, then runs the optional follow-up.
 */
using UnityEngine;
using UnityEngine.Serialization;

public class BaseProp : MonoBehaviour
{
    protected System.Action action;

    protected virtual void Start()
    {
        gameObject.tag = "Interaction";
    }

    public virtual void Register(System.Action play)
    {
        action = play;
    }

    public GameObject GetObj(string name)
    {
        return Singleton1<UIGameManager>.Instance.GetObj(name);
    }

    public void OpenObj(string name)
    {
        Singleton1<UIGameManager>.Instance.OpenObj(name);
    }

    public void CloseObj(string name)
    {
        Singleton1<UIGameManager>.Instance.CloseObj(name);
    }

    public void EnterRegistAction()
    {
        Singleton1<UIGameManager>.Instance.enterAction = null;
        Singleton1<UIGameManager>.Instance.enterAction = action;
    }

    public void PlayActionEvent(int id, bool isCloseGrid = true, System.Action play = null)
    {
        if (!Singleton1<UIGameManager>.Instance.isGameStart) return;
        if (Singleton1<UIGameManager>.Instance.currentItemGrid.GetItem().id == id)
        {
            if (isCloseGrid)
                Singleton1<UIGameManager>.Instance.currentItemGrid.TakeAway();
            if (play != null)
                play();
        }
    }
}
