// Stand-in for the Unity engine's object model (not the engine): game objects, components and
// the built-in components the game's scripts use, with only the members they call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;
        public virtual string name { get => objectName; set => objectName = value; }

        /// <summary>False when null or destroyed, as in the engine.</summary>
        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => !a || !b ? !a && !b : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && !this;
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Only GameObjects can be cloned here, because the cast throws InvalidCastException for
        /// any other Object. Unity also instantiates from a component, copying its whole game
        /// object and returning the matching component, and from other kinds of Object.
        /// </summary>
        public static Object Instantiate(Object original) => Engine.Instantiate((GameObject)original);
        public static void Destroy(Object obj) => Engine.Destroy(obj);
        public static void DontDestroyOnLoad(Object target) => Engine.Keep(target);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool prefab, kept;
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject(string name) : this(name, false) => AddComponent<Transform>();
        internal GameObject(string name, bool prefab)
        {
            this.name = name;
            this.prefab = prefab;
            Engine.objects.Add(this);
        }

        internal GameObject root => transform.parent == null ? this : transform.parent.gameObject.root;
        internal bool live => !destroyed && !root.prefab;

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.live && o.name == name);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type) => Attach((Component)Activator.CreateInstance(type));
        internal Component Attach(Component c)
        {
            c.go = this;
            components.Add(c);
            if (c is Transform t) transform = t;
            return c;
        }
        public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public AudioSource audio => GetComponent<AudioSource>();
        public GUIText guiText => GetComponent<GUIText>();
        public GUITexture guiTexture => GetComponent<GUITexture>();
        public Animation animation => GetComponent<Animation>();

        /// <summary>Calls the method on every script of this object; one that returns IEnumerator
        /// runs as a coroutine.</summary>
        public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) received |= b.Call(methodName);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Console.WriteLine($"SendMessage {methodName} has no receiver on {name}");
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        internal bool live => !destroyed && go.live;
        public Transform transform => go.transform;
        public override string name { get => go.name; set => go.name = value; }
        public string tag { get => go.tag; set => go.tag = value; }
        public AudioSource audio => go.audio;
        public GUIText guiText => go.guiText;
        public GUITexture guiTexture => go.guiTexture;
        public Animation animation => go.animation;
        public Component GetComponent(Type type) => go.GetComponent(type);
        public T GetComponent<T>() where T : Component => go.GetComponent<T>();
        public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) =>
            go.SendMessage(methodName, options);

        /// <summary>A copy of this component's fields on another object, starting afresh.</summary>
        internal virtual Component CopyTo(GameObject to)
        {
            var copy = (Component)MemberwiseClone();
            copy.destroyed = false;
            return to.Attach(copy);
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        /// <summary>Setting the parent keeps the world position and rotation.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                SetParent(value);
                position = p;
                rotation = r;
            }
        }
        internal void SetParent(Transform value)
        {
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
        }
        public Vector3 position
        {
            get => parent == null ? localPosition : parent.TransformPoint(localPosition);
            set => localPosition = parent == null ? value : parent.InverseTransformPoint(value);
        }
        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

        Vector3 TransformPoint(Vector3 p) => position + rotation * LossyScale(p, false);
        Vector3 InverseTransformPoint(Vector3 p) => LossyScale(Quaternion.Inverse(rotation) * (p - position), true);
        /// <summary>
        /// Multiplies the scales of the whole parent chain axis by axis and then applies one
        /// rotation. This matches Unity's TransformPoint only when no ancestor with unequal axis
        /// scales has a rotated descendant, because Unity applies each level's scale in that
        /// level's own frame.
        /// </summary>
        Vector3 LossyScale(Vector3 p, bool inverse)
        {
            for (Transform t = this; t != null; t = t.parent)
                p = inverse ? new Vector3(p.x / t.localScale.x, p.y / t.localScale.y, p.z / t.localScale.z) : Vector3.Scale(p, t.localScale);
            return p;
        }

        /// <summary>Moves along this object's own axes.</summary>
        public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);

        /// <summary>Turns the forward axis toward the target, keeping the world up.</summary>
        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            double flat = Math.Sqrt(d.x * d.x + d.z * d.z);
            rotation = Quaternion.Euler((float)(-Math.Atan2(d.y, flat) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
        }

        internal override Component CopyTo(GameObject to)
        {
            var copy = (Transform)base.CopyTo(to);
            copy.children = new List<Transform>();
            copy.parentTransform = null;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);
        public Coroutine StartCoroutine_Auto(IEnumerator routine) => Engine.Run(this, routine);
        public static void print(object message) => Console.WriteLine(message);

        /// <summary>Calls a message method by name, whatever its access; one that returns
        /// IEnumerator runs as a coroutine. False when this script has no such method.</summary>
        internal bool Call(string method, params object[] args)
        {
            MethodInfo m = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
            if (m == null) return false;
            try
            {
                if (m.Invoke(this, args) is IEnumerator routine) StartCoroutine(routine);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine($"{GetType().Name}.{method}: {e.InnerException}");
            }
            return true;
        }

        internal override Component CopyTo(GameObject to)
        {
            var copy = (MonoBehaviour)base.CopyTo(to);
            copy.started = false;
            return copy;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double until;
        internal int frame;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>A box of its object's size (localScale) at its position.</summary>
    public class Collider : Component
    {
    }

    public class AudioClip : Object
    {
    }

    public class AnimationClip : Object
    {
    }

    public class Texture : Object
    {
    }

    public class GUISkin : Object
    {
    }

    public class GUIStyle
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1;
        public bool isPlaying { get; private set; }
        /// <summary>The clip most recently started, by Play or PlayOneShot.</summary>
        public AudioClip lastClip { get; private set; }
        /// <summary>
        /// isPlaying stays true here until Stop is called, whereas in Unity it turns false when the
        /// clip finishes.
        /// </summary>
        public void Play() { isPlaying = true; lastClip = clip; }
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip oneShot) => lastClip = oneShot;
    }

    public class Animation : Behaviour
    {
        /// <summary>The name of the clip playing, or null once stopped.</summary>
        public string playing { get; private set; }
        /// <summary>
        /// Always returns true and records the name, whereas Unity returns false when the component
        /// has no clip of that name.
        /// </summary>
        public bool Play(string animation) { playing = animation; return true; }
        public void Stop() => playing = null;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
        /// <summary>True when the screen point lies in the pixel inset placed at the object's
        /// position, a fraction of the screen.</summary>
        public bool HitTest(Vector3 screenPosition)
        {
            Vector3 p = transform.position;
            return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height)
                .Contains(screenPosition);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}
