// Stand-in for the Unity engine: objects, components and behaviours. No rendering; it keeps state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string ownName;

        public virtual string name { get { return ownName; } set { ownName = value; } }

        static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { Engine.ScheduleDestroy(obj, t); }

        internal virtual void DestroyNow() { destroyed = true; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public int layer;
        public bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; private set; }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Unity also calls OnEnable, and delays Awake on an inactive object until it is activated.
        /// This stub sends only Awake, at once, whether the object is active or not.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Engine.Send(component, "Awake", null);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault(c => !c.destroyed);
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            T own = GetComponent<T>();
            if (own != null) return own;
            // Unity's GetComponentInChildren skips inactive objects by default, but this one also
            // returns components of inactive children and of an inactive self.
            return Engine.objects.Where(o => ReferenceEquals(o.transform.parent, transform))
                .Select(o => o.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
        }

        /// <summary>The first active, not destroyed object of that name, else null.</summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        internal override void DestroyNow()
        {
            base.DestroyNow();
            foreach (Component c in components) c.destroyed = true;
            foreach (GameObject child in Engine.objects.Where(o => ReferenceEquals(o.transform.parent, transform)).ToList()) child.DestroyNow();
            Engine.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public Transform transform { get { return gameObject.transform; } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public Light light { get { return GetComponent<Light>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() where T : Component { return gameObject.GetComponentInChildren<T>(); }

        internal override void DestroyNow()
        {
            base.DestroyNow();
            gameObject.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = this, routine = routine };
            coroutine.Resume();
            return coroutine;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        /// <summary>
        /// Unlike Unity, where a child's world position follows its parent, setting parent here
        /// leaves position unchanged, and moving a parent does not move its children.
        /// </summary>
        public Transform parent;

        /// <summary>Moves the object along its own axes.</summary>
        public void Translate(Vector3 translation) { position = position + rotation * translation; }
    }
}
