/*
 * Stand-in for the Unity player loop (not Unity's code). The host and the tests drive it: Frame
 * advances time by 1/60 s and runs Start, Update, coroutines, invokes and tweens, then applies
 * destroys and a pending scene load. Pointer events, mouse and keys are sent from here, and Reset
 * empties the world between tests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;

namespace UnityStub
{
    public static class World
    {
        public const float FrameTime = 1f / 60f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour owner, string method, double at)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<(UnityEngine.Object target, double at)> destroys = new List<(UnityEngine.Object, double)>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static string pendingScene;

        /// <summary>Exceptions thrown by scripts, logged and kept as the engine would go on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();
        /// <summary>Runs once a frame after the coroutines; the tween and dispatcher stand-ins hook in here.</summary>
        internal static event Action Tick;
        internal static event Action Cleared;

        static double time;
        static int frameCount;
        public static string ActiveScene { get; private set; } = "";
        internal static bool mouseUp;
        internal static KeyCode? keyDown;

        public static void Reset()
        {
            foreach (GameObject go in objects.ToList())
            {
                go.destroyed = true;
                foreach (Component c in go.components) c.destroyed = true;
            }
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroys.Clear();
            scenes.Clear();
            Errors.Clear();
            pendingScene = null;
            ActiveScene = "";
            time = 0;
            frameCount = 0;
            mouseUp = false;
            keyDown = null;
            Input.mousePosition = Vector3.zero;
            PlayerPrefs.DeleteAll();
            Application.systemLanguage = SystemLanguage.English;
            Application.openedUrls.Clear();
            UnityEngine.Random.InitState(0);
            Cleared?.Invoke();
        }

        /// <summary>Registers what a scene holds; LoadScene(name) calls it after the old scene is gone.</summary>
        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        /// <summary>Makes a scene active at once, as the player does with the first scene.</summary>
        public static void OpenScene(string name, Action beforeLoad = null)
        {
            ActiveScene = name;
            Debug.Log("Scene: " + name);
            beforeLoad?.Invoke();
            if (scenes.TryGetValue(name, out Action build)) build();
        }

        internal static void RequestScene(string name) => pendingScene = name;

        /// <summary>Creates a prefab: an object outside the scene that never runs itself.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++) Frame();
        }

        public static void Seconds(float seconds) => Frames((int)Math.Ceiling(seconds / FrameTime - 1e-4));

        public static void Frame()
        {
            time += FrameTime;
            frameCount++;
            foreach (MonoBehaviour mb in Running().Where(b => !b.started).ToList())
            {
                if (!IsRunning(mb) || mb.started) continue;
                mb.started = true;
                if (Call(mb, "Start") is IEnumerator routine) StartCoroutine(mb, routine, null);
            }
            foreach (MonoBehaviour mb in Running().Where(b => b.started).ToList())
                if (IsRunning(mb)) Call(mb, "Update");
            foreach (Coroutine c in coroutines.ToList())
                if (!c.done && c.lastStep < frameCount && Ready(c)) Step(c);
            coroutines.RemoveAll(c => c.done);
            foreach (var entry in invokes.Where(i => i.at <= time + 1e-6).ToList())
            {
                invokes.Remove(entry);
                if (entry.owner != null) Call(entry.owner, entry.method);
            }
            Tick?.Invoke();
            EndOfFrame();
            mouseUp = false;
            keyDown = null;
        }

        static void EndOfFrame()
        {
            foreach (var entry in destroys.Where(d => d.at <= time + 1e-6).ToList())
            {
                destroys.Remove(entry);
                DestroyNow(entry.target);
            }
            if (pendingScene == null) return;
            string name = pendingScene;
            pendingScene = null;
            foreach (GameObject root in objects.Where(go => go.transform.parent == null && !go.keptOnLoad).ToList())
                DestroyNow(root);
            OpenScene(name);
        }

        static IEnumerable<MonoBehaviour> Running() =>
            objects.ToList().Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>());

        static bool IsRunning(MonoBehaviour mb) => !mb.destroyed && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy;

        // ---- lifecycle ----

        internal static void Wake(MonoBehaviour mb)
        {
            mb.awoken = true;
            Call(mb, "Awake");
            if (!mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy && !mb.onEnabled)
            {
                mb.onEnabled = true;
                Call(mb, "OnEnable");
            }
        }

        internal static void EnterWorld(GameObject root)
        {
            foreach (GameObject go in root.transform.SelfAndDescendants())
            {
                go.inWorld = true;
                objects.Add(go);
            }
            if (root.activeInHierarchy) ActivationChanged(root, true);
        }

        internal static void ActivationChanged(GameObject root, bool nowActive)
        {
            if (!root.inWorld) return;
            foreach (GameObject go in root.transform.SelfAndDescendants().ToList())
            {
                if (!ActiveBelow(go, root)) continue;
                foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
                {
                    if (mb.destroyed) continue;
                    if (nowActive)
                    {
                        if (!go.activeInHierarchy) break;
                        if (!mb.awoken) Wake(mb);
                        else if (mb.enabled) SetEnabledState(mb, true);
                    }
                    else
                    {
                        SetEnabledState(mb, false);
                        StopCoroutines(mb, c => true);
                    }
                }
            }
        }

        static bool ActiveBelow(GameObject go, GameObject root)
        {
            for (GameObject g = go; g != root; g = g.transform.parent.gameObject)
                if (!g.activeSelfValue) return false;
            return true;
        }

        internal static void SetEnabledState(MonoBehaviour mb, bool enabled)
        {
            if (mb.onEnabled == enabled) return;
            mb.onEnabled = enabled;
            Call(mb, enabled ? "OnEnable" : "OnDisable");
        }

        internal static void Destroy(UnityEngine.Object target, float delay)
        {
            if (!destroys.Any(d => ReferenceEquals(d.target, target))) destroys.Add((target, time + delay));
        }

        static void DestroyNow(UnityEngine.Object target)
        {
            if (target.destroyed) return;
            if (target is MonoBehaviour mb)
            {
                if (mb.gameObject.activeInHierarchy) SetEnabledState(mb, false);
                if (mb.awoken) Call(mb, "OnDestroy");
                Forget(mb);
                mb.gameObject.components.Remove(mb);
            }
            else if (target is GameObject go)
            {
                if (go.activeInHierarchy) ActivationChanged(go, false);
                foreach (GameObject g in go.transform.SelfAndDescendants().ToList())
                {
                    foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().Where(b => b.awoken && !b.destroyed))
                        Call(b, "OnDestroy");
                    foreach (Component c in g.components)
                    {
                        c.destroyed = true;
                        if (c is MonoBehaviour m) Forget(m);
                    }
                    g.destroyed = true;
                    objects.Remove(g);
                }
                go.transform.parent?.children.Remove(go.transform);
            }
            target.destroyed = true;
        }

        static void Forget(MonoBehaviour mb)
        {
            StopCoroutines(mb, c => true);
            invokes.RemoveAll(i => ReferenceEquals(i.owner, mb));
        }

        // ---- coroutines and invokes ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            var c = new Coroutine { owner = owner, routine = routine, methodName = methodName };
            // On an inactive object Unity refuses the coroutine and logs an error. Here an
            // unscheduled Coroutine that never runs is returned without any message.
            if (!owner.gameObject.activeInHierarchy) return c;
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static bool Ready(Coroutine c)
        {
            if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) return false;
            switch (c.waitingOn)
            {
                case WaitForSeconds _: return time + 1e-6 >= c.resumeAt;
                case Coroutine inner: return inner.done;
                default: return true;
            }
        }

        static void Step(Coroutine c)
        {
            c.lastStep = frameCount;
            try
            {
                if (!c.routine.MoveNext())
                {
                    c.done = true;
                    return;
                }
            }
            catch (Exception e)
            {
                c.done = true;
                Report(e);
                return;
            }
            c.waitingOn = c.routine.Current;
            if (c.waitingOn is WaitForSeconds wait) c.resumeAt = time + wait.seconds;
            else if (c.waitingOn is IEnumerator nested) c.waitingOn = StartCoroutine(c.owner, nested, null);
        }

        internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (Coroutine c in coroutines.Where(c => ReferenceEquals(c.owner, owner) && which(c)))
                c.done = true;
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay) => invokes.Add((owner, method, time + delay));

        internal static void CancelInvoke(MonoBehaviour owner, string method) =>
            invokes.RemoveAll(i => ReferenceEquals(i.owner, owner) && i.method == method);

        // ---- messages ----

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(flags).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == 0);
            return methods[(type, name)] = found;
        }

        static object Call(MonoBehaviour mb, string name)
        {
            MethodInfo method = FindMethod(mb.GetType(), name);
            if (method == null) return null;
            try
            {
                return method.Invoke(mb, null);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
                return null;
            }
        }

        /// <summary>Runs an action as an engine callback would: an exception is logged and kept, not thrown.</summary>
        public static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Report(e);
            }
        }

        static void Report(Exception e)
        {
            Errors.Add(e);
            Debug.LogException(e);
        }

        internal static void FillSerializedDefaults(object component)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = component.GetType(); t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(flags))
                {
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null || f.GetValue(component) != null) continue;
                    Type ft = f.FieldType;
                    if (ft.IsArray) f.SetValue(component, Array.CreateInstance(ft.GetElementType(), 0));
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(component, Activator.CreateInstance(ft));
                    else if (ft == typeof(string)) f.SetValue(component, "");
                }
        }

        // ---- input and pointer ----

        /// <summary>Moves the pointer, as while the button is held.</summary>
        public static void MouseDown(Vector3 position) => Input.mousePosition = position;

        /// <summary>Releases the mouse button: GetMouseButtonUp(0) is true during the next frame.</summary>
        public static void MouseUp(Vector3 position)
        {
            Input.mousePosition = position;
            mouseUp = true;
        }

        public static void KeyDown(KeyCode key) => keyDown = key;

        public static bool Click(GameObject go) => Send<IPointerClickHandler>(go, (h, e) => h.OnPointerClick(e));
        public static bool Enter(GameObject go) => Send<IPointerEnterHandler>(go, (h, e) => h.OnPointerEnter(e));
        public static bool Down(GameObject go) => Send<IPointerDownHandler>(go, (h, e) => h.OnPointerDown(e));
        public static bool Up(GameObject go) => Send<IPointerUpHandler>(go, (h, e) => h.OnPointerUp(e));

        /// <summary>
        /// The event goes only to go's own components. Unity's event system passes a pointer event
        /// up to the nearest parent that has a handler for it.
        /// </summary>
        static bool Send<T>(GameObject go, Action<T, PointerEventData> handle)
        {
            if (!Raycastable(go)) return false;
            var data = new PointerEventData(null);
            foreach (Component c in go.components.ToList())
                if (c is T handler && !(c is Behaviour b && !b.enabled) && !c.destroyed) Run(() => handle(handler, data));
            return true;
        }

        /// <summary>
        /// An object with no Graphic counts as hit here. Unity's GraphicRaycaster hits only Graphic
        /// components, so such an object could not receive the event.
        /// </summary>
        static bool Raycastable(GameObject go)
        {
            if (go == null || !go.activeInHierarchy) return false;
            if (go.components.OfType<UnityEngine.UI.Graphic>().Any(g => !g.raycastTarget || !g.enabled)) return false;
            for (Transform t = go.transform; t != null; t = t.parent)
                if (t.gameObject.components.OfType<CanvasGroup>().Any(g => !g.blocksRaycasts)) return false;
            return true;
        }
    }
}
