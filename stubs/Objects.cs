// Stand-in for Unity's objects and components: plain, only what the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;
        internal static List<Object> toDestroy = new List<Object>();

        public static T[] FindObjectsOfType<T>()
        {
            return GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
        }

        // removed at the end of the frame, as in Unity
        public static void Destroy(Object obj)
        {
            toDestroy.Add(obj);
        }
    }

    public class HideInInspector : Attribute { }

    public class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";
        public int layer;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// This stub only sets the flag; Unity also sends OnEnable or OnDisable to the object's
        /// enabled scripts.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
        public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }

        /// <summary>
        /// A name with slashes is compared whole here, while Unity reads it as a path down the
        /// hierarchy.
        /// </summary>
        public static GameObject Find(string name) { return all.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }
        public static GameObject FindGameObjectWithTag(string tag) { return all.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool awoken, started;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine)
        {
            if (Engine.Step(routine))
                Engine.coroutines.Add(Tuple.Create(this, routine));
        }
    }

    public class Transform : Component, IEnumerable
    {
        Vector3 world;
        Transform parentTransform;
        List<Transform> children = new List<Transform>();
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        // children move with their parent
        public Vector3 position
        {
            get { return world; }
            set
            {
                Vector3 delta = value - world;
                world = value;
                foreach (Transform child in children) child.position += delta;
            }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
            }
        }

        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at one fiftieth of a second in this stub, while Unity measures the real length of
        /// each frame.
        /// </summary>
        public static float deltaTime = 0.02f;
        public static float time;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed sizes here, while Unity reports the real window.
        /// </summary>
        public static int width = 1280, height = 720;
    }

    public static class Debug
    {
        // every line logged, for the host to show
        public static List<string> Lines = new List<string>();

        public static void Log(object message) { Lines.Add(message == null ? "Null" : message.ToString()); }
    }
}
