/*
 * Stand-in for Unity's UI, event system, scene manager and Android bridge (not Unity's code):
 * Graphic, Image, Text, Button with its UnityEvent, the pointer handler interfaces, SceneManager,
 * AndroidJavaObject and AndroidJavaProxy. Nothing is drawn; a Java call is only reported.
 */
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityStub;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray()) call();
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;
    }

    public class Image : Graphic
    {
        public Sprite sprite;

        /// <summary>
        /// The body is empty, so nothing is resized. Unity's SetNativeSize sets the RectTransform
        /// to the sprite's pixel size.
        /// </summary>
        public void SetNativeSize() { }
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    /// <summary>A click reaches onClick while the button is enabled.</summary>
    public class Button : MonoBehaviour, IPointerClickHandler
    {
        public class ButtonClickedEvent : Events.UnityEvent { }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public void OnPointerClick(PointerEventData eventData)
        {
            // Only enabled is checked. Unity's Button also requires the button to be interactable
            // before it invokes onClick.
            if (enabled) onClick.Invoke();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public PointerEventData(object eventSystem) { }
    }

    public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => World.RequestScene(sceneName);

        public static Scene GetActiveScene() => new Scene { name = World.ActiveScene };
    }
}

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        /// <summary>
        /// This field is not part of Unity's class. It records each call as name(args) so tests can
        /// read it.
        /// </summary>
        public readonly List<string> calls = new List<string>();

        public AndroidJavaObject(string className, params object[] args) { }

        public void Call(string methodName, params object[] args)
        {
            string call = methodName + "(" + string.Join(", ", args) + ")";
            calls.Add(call);
            Debug.Log("AndroidJavaObject.Call " + call);
        }
    }

    public class AndroidJavaProxy
    {
        public readonly string javaInterface;

        public AndroidJavaProxy(string javaInterface) { this.javaInterface = javaInterface; }
    }
}
