// Stand-in for the Unity engine's player loop (not the engine). The host surface (Reset, Prefab,
// Frame, Run, clones) is what a scene and the engine's host would do; the example and the tests
// use it to make objects, step frames and look at what the scripts made.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly List<GameObject> clicked = new List<GameObject>();
        static string levelToLoad;
        internal static double time;
        static int frame;

        /// <summary>Every object Instantiate made since Reset, in order.</summary>
        public static readonly List<GameObject> clones = new List<GameObject>();

        /// <summary>Empties the scene and puts every engine setting back to its start.</summary>
        public static void Reset()
        {
            objects.Clear(); coroutines.Clear(); clicked.Clear(); toDestroy.Clear(); touching.Clear(); clones.Clear();
            levelToLoad = null; time = 0; frame = 0;
            Time.timeScale = 1; Time.deltaTime = 0;
            Input.Clear(); Screen.Reset(); Application.Reset(); PlayerPrefs.DeleteAll();
            AudioListener.volume = 1;
            GUI.skin = null; GUI.depth = 0; GUI.matrix = Matrix4x4.identity;
        }

        /// <summary>An object kept out of the scene (not found, updated or touched), to be
        /// copied by Instantiate.</summary>
        public static GameObject Prefab(string name) => new GameObject(name) { prefab = true };

        /// <summary>Runs frames of the given length for the given time.</summary>
        public static void Run(float seconds, float frameLength = 0.1f)
        {
            for (float t = frameLength; t < seconds + frameLength / 2; t += frameLength) Frame(frameLength);
        }

        /// <summary>A press that lands on the object's collider: the next frame sends it
        /// OnMouseDown, after Start and before Update.</summary>
        public static void Click(GameObject target) => clicked.Add(target);

        /// <summary>Runs one frame of the given length in seconds.</summary>
        public static void Frame(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            for (List<MonoBehaviour> fresh; (fresh = Scripts().Where(b => !b.started && b.enabled).ToList()).Count > 0;)
                foreach (MonoBehaviour b in fresh)
                {
                    b.started = true;
                    b.Call("Start");
                }
            foreach (GameObject o in clicked.ToList()) o.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
            clicked.Clear();
            List<MonoBehaviour> running = Scripts().Where(b => b.started).ToList();
            Each(running, "Update");
            foreach (Coroutine c in coroutines.ToList())
                if (c.frame < frame && time + 1e-6 >= c.until && !c.owner.destroyed) Step(c);
            Triggers();
            Each(running, "LateUpdate");
            // Unity may call OnGUI several times a frame, once per GUI event; this stub calls it
            // once a frame.
            foreach (MonoBehaviour b in running.Where(b => b.live && b.enabled))
            {
                GUI.matrix = Matrix4x4.identity;
                b.Call("OnGUI");
            }
            foreach (Object o in toDestroy.ToList()) Remove(o);
            toDestroy.Clear();
            if (levelToLoad != null) LoadPending();
            Input.EndFrame();
        }

        static IEnumerable<MonoBehaviour> Scripts() =>
            objects.Where(o => o.live).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => !b.destroyed).ToList();
        static void Each(List<MonoBehaviour> scripts, string method)
        {
            foreach (MonoBehaviour b in scripts)
                if (b.live && b.enabled) b.Call(method);
        }

        internal static Coroutine Run(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { Console.WriteLine($"{c.owner.GetType().Name} coroutine: {e}"); more = false; }
            if (!more) { coroutines.Remove(c); return; }
            c.frame = frame;
            c.until = time + (c.routine.Current is WaitForSeconds w ? w.seconds : 0);
        }

        static void Triggers()
        {
            // Unity sends trigger messages only where a collider is a trigger and a Rigidbody is
            // involved; this stub sends OnTriggerEnter and OnTriggerExit for any two colliders on
            // different objects that overlap.
            List<Collider> colliders = objects.Where(o => o.live).SelectMany(o => o.components.OfType<Collider>()).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (colliders[i].go != colliders[j].go && Overlap(colliders[i], colliders[j])) now.Add((colliders[i], colliders[j]));
            foreach (var (a, b) in now.Where(p => !touching.Contains(p)).ToList()) Tell(a, b, "OnTriggerEnter");
            foreach (var (a, b) in touching.Where(p => !now.Contains(p) && p.Item1.live && p.Item2.live).ToList()) Tell(a, b, "OnTriggerExit");
            touching.Clear();
            touching.UnionWith(now);
        }
        static bool Overlap(Collider a, Collider b)
        {
            // Unity tests the real collider shapes; this stub treats each collider as a box
            // centred on its transform, sized by its localScale. With unit scales, two objects
            // touch when under 1 unit apart on every axis.
            Vector3 d = a.transform.position - b.transform.position;
            Vector3 s = a.transform.localScale, t = b.transform.localScale;
            return Math.Abs(d.x) * 2 < Math.Abs(s.x) + Math.Abs(t.x) && Math.Abs(d.y) * 2 < Math.Abs(s.y) + Math.Abs(t.y)
                && Math.Abs(d.z) * 2 < Math.Abs(s.z) + Math.Abs(t.z);
        }
        static void Tell(Collider a, Collider b, string message)
        {
            foreach (MonoBehaviour s in a.go.components.OfType<MonoBehaviour>().ToList()) s.Call(message, b);
            foreach (MonoBehaviour s in b.go.components.OfType<MonoBehaviour>().ToList()) s.Call(message, a);
        }

        internal static GameObject Instantiate(GameObject original)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject copy = Copy(original, null);
            copy.name = original.name + "(Clone)";
            clones.Add(copy);
            return copy;
        }
        static GameObject Copy(GameObject original, Transform parent)
        {
            var copy = new GameObject(original.name, false) { tag = original.tag };
            foreach (Component c in original.components.Where(c => !c.destroyed)) c.CopyTo(copy);
            copy.transform.SetParent(parent);
            foreach (Transform child in original.transform.children.ToList()) Copy(child.gameObject, copy.transform);
            return copy;
        }

        internal static void Destroy(Object obj)
        {
            if (obj) toDestroy.Add(obj);
        }
        static void Remove(Object obj)
        {
            if (obj is Component c) { c.destroyed = true; return; }
            var go = (GameObject)obj;
            foreach (Transform child in go.transform.children.ToList()) Remove(child.gameObject);
            go.transform.SetParent(null);
            go.destroyed = true;
            foreach (Component k in go.components) k.destroyed = true;
            objects.Remove(go);
            coroutines.RemoveAll(r => r.owner.go == go);
        }

        internal static void Keep(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).root.kept = true;

        internal static void LoadLevel(string name) => levelToLoad = name;
        static void LoadPending()
        {
            foreach (GameObject o in objects.Where(o => o.live && o.transform.parent == null && !o.kept).ToList()) Remove(o);
            Application.loadedLevelName = levelToLoad;
            Console.WriteLine($"Loaded level {levelToLoad}");
            levelToLoad = null;
        }
    }
}
