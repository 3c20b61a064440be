/*
 * Stand-in for the Unity engine (not Unity's code): UnityEngine.Object, GameObject, Component,
 * Behaviour and MonoBehaviour, run by UnityStub.World's frames. A destroyed object compares equal
 * to null; Destroy takes effect at the end of the frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityStub;

namespace UnityEngine
{
    public class Object
    {
        string nameValue;
        internal bool destroyed;

        /// <summary>A component's name is its GameObject's.</summary>
        public string name
        {
            get => this is Component c && c.gameObject != null ? c.gameObject.name : nameValue;
            set
            {
                if (this is Component c && c.gameObject != null) c.gameObject.name = value;
                else nameValue = value;
            }
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => o != null;

        public override bool Equals(object other) => other is Object o ? this == o : other is null && destroyed;

        public override int GetHashCode() => base.GetHashCode();

        public override string ToString() => name + " (" + GetType().Name + ")";

        public static void Destroy(Object obj, float t = 0)
        {
            if (obj != null) World.Destroy(obj, t);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.keptOnLoad = true;
        }

        /// <summary>
        /// worldPositionStays is ignored: Clone parents the copy with SetParent(parent, false), so
        /// the copy keeps its local position. Unity's Instantiate keeps the world position when
        /// this argument is true.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent, bool worldPositionStays) => original.Clone(parent);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        internal bool inWorld;
        internal bool keptOnLoad;

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => activeSelfValue;
        public bool activeInHierarchy => inWorld && !destroyed && activeSelfValue &&
            (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inWorld)
        {
            this.name = name;
            this.inWorld = inWorld;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            if (inWorld) World.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            if (activeSelfValue == value) return;
            bool was = activeInHierarchy;
            activeSelfValue = value;
            if (was != activeInHierarchy) World.ActivationChanged(this, !was);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            World.FillSerializedDefaults(component);
            component.gameObject = this;
            components.Add(component);
            if (activeInHierarchy && component is MonoBehaviour behaviour) World.Wake(behaviour);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var found = new List<T>();
            foreach (GameObject go in transform.SelfAndDescendants())
                if (includeInactive || go.activeInHierarchy) found.AddRange(go.components.OfType<T>());
            return found.ToArray();
        }

        internal GameObject Clone(Transform parent)
        {
            var copy = new GameObject(name.EndsWith("(Clone)") ? name : name + "(Clone)", false);
            copy.activeSelfValue = activeSelfValue;
            copy.tag = tag;
            copy.transform.CopyFrom(transform);
            foreach (Component c in components.Skip(1)) copy.components.Add(c.CloneFor(copy));
            foreach (Transform child in transform.children.ToList())
            {
                GameObject childCopy = child.gameObject.Clone(copy.transform);
                childCopy.name = child.gameObject.name;
            }
            if (parent != null) copy.transform.SetParent(parent, false);
            if (parent == null || parent.gameObject.inWorld) World.EnterWorld(copy);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);

        internal virtual Component CloneFor(GameObject owner)
        {
            // MemberwiseClone copies fields shallowly, so arrays, lists and references to objects
            // inside the copied hierarchy still point at the original's. Unity's Instantiate
            // copies serialized arrays and lists and remaps such references to the copies.
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        bool enabledValue = true;

        public bool enabled
        {
            get => enabledValue;
            set
            {
                if (enabledValue == value) return;
                enabledValue = value;
                if (this is MonoBehaviour mb && mb.awoken && gameObject.activeInHierarchy)
                    World.SetEnabledState(mb, value);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, onEnabled;

        public static void print(object message) => Debug.Log(message);

        public Coroutine StartCoroutine(IEnumerator routine) => World.StartCoroutine(this, routine, null);

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo method = World.FindMethod(GetType(), methodName);
            return World.StartCoroutine(this, (IEnumerator)method.Invoke(this, null), methodName);
        }

        public void StopCoroutine(string methodName) => World.StopCoroutines(this, c => c.methodName == methodName);

        public void Invoke(string methodName, float time) => World.Invoke(this, methodName, time);

        public void CancelInvoke(string methodName) => World.CancelInvoke(this, methodName);

        internal override Component CloneFor(GameObject owner)
        {
            var copy = (MonoBehaviour)base.CloneFor(owner);
            copy.awoken = copy.started = copy.onEnabled = false;
            return copy;
        }
    }

    public class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;
        internal object waitingOn;
        internal double resumeAt;
        internal int lastStep;
        internal bool done;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));

        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            World.FillSerializedDefaults(so);
            so.name = "";
            return so;
        }
    }
}
