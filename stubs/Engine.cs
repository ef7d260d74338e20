// Stand-in for Unity's player loop: the host calls Frame() once a frame; Reset() clears the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<Tuple<MonoBehaviour, IEnumerator>> coroutines = new List<Tuple<MonoBehaviour, IEnumerator>>();
        static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

        public static void Reset()
        {
            GameObject.all.Clear();
            Object.toDestroy.Clear();
            coroutines.Clear();
            touching.Clear();
            Debug.Lines.Clear();
            GUI.Labels.Clear();
            Input.Clear();
            Time.time = 0;
            AudioListener.volume = 1;
        }

        public static void Frame()
        {
            Time.time += Time.deltaTime;
            Input.NextFrame();
            List<Behaviour> behaviours = GameObject.all.SelectMany(g => g.components.OfType<Behaviour>()).ToList();
            foreach (Behaviour b in behaviours.Where(b => !b.awoken && b.gameObject.activeInHierarchy))
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            // enabled is read as each Start runs, since a Start may disable another behaviour
            foreach (Behaviour b in behaviours)
            {
                if (!b.started && b.enabled && b.awoken && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            foreach (Behaviour b in behaviours.Where(Running)) Send(b, "Update");
            // Each coroutine moves one step per frame whatever it yields, so a wait of any length
            // lasts one frame here, unlike Unity, which holds it for the time asked.
            foreach (var c in coroutines.ToList())
            {
                if (c.Item1.destroyed || !c.Item1.gameObject.activeInHierarchy || !Step(c.Item2)) coroutines.Remove(c);
            }
            Triggers();
            GUI.Labels.Clear();
            foreach (Behaviour b in behaviours.Where(Running)) Send(b, "OnGUI");
            DestroyPending();
        }

        static bool Running(Behaviour b) { return b.started && b.enabled && b.gameObject.activeInHierarchy; }

        // an exception is logged and the frame goes on, as in Unity
        static void Log(Exception e) { Debug.Log(e.GetType().Name + ": " + e.Message); }

        // steps a coroutine; an exception ends it and is logged
        internal static bool Step(IEnumerator routine)
        {
            try { return routine.MoveNext(); }
            catch (Exception e) { Log(e); return false; }
        }

        static Dictionary<Tuple<Type, string>, MethodInfo> messages = new Dictionary<Tuple<Type, string>, MethodInfo>();

        // calls a message by name, private ones too, the most derived first
        static void Send(Component target, string message, params object[] args)
        {
            var key = Tuple.Create(target.GetType(), message);
            MethodInfo m;
            if (!messages.TryGetValue(key, out m))
            {
                for (Type t = key.Item1; t != null && m == null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == message && x.GetParameters().Length == args.Length);
                messages[key] = m;
            }
            if (m == null) return;
            try { m.Invoke(target, args); }
            catch (TargetInvocationException e) { Log(e.InnerException); }
        }

        static void Triggers()
        {
            List<Collider> colliders = GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled).ToList();
            var now = new HashSet<Tuple<Collider, Collider>>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if ((colliders[i].isTrigger || colliders[j].isTrigger) && colliders[i].Overlaps(colliders[j]))
                        now.Add(Tuple.Create(colliders[i], colliders[j]));
            foreach (var pair in now.Except(touching)) Tell(pair, "OnTriggerEnter");
            foreach (var pair in touching.Except(now)) Tell(pair, "OnTriggerExit");
            touching = now;
        }

        static void Tell(Tuple<Collider, Collider> pair, string message)
        {
            foreach (MonoBehaviour b in pair.Item1.GetComponents<MonoBehaviour>()) if (b.gameObject.activeInHierarchy) Send(b, message, pair.Item2);
            foreach (MonoBehaviour b in pair.Item2.GetComponents<MonoBehaviour>()) if (b.gameObject.activeInHierarchy) Send(b, message, pair.Item1);
        }

        static void DestroyPending()
        {
            for (int i = 0; i < Object.toDestroy.Count; i++)
            {
                Object o = Object.toDestroy[i];
                o.destroyed = true;
                Component c = o as Component;
                if (c != null) c.gameObject.components.Remove(c);
                GameObject g = o as GameObject;
                if (g == null) continue;
                g.transform.parent = null;
                foreach (Transform child in g.transform) Object.Destroy(child.gameObject);
                GameObject.all.Remove(g);
            }
            Object.toDestroy.Clear();
        }
    }
}
