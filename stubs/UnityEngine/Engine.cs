// Stand-in for the Unity engine: the part of the engine that the host drives. It holds the loaded level's
// objects, runs one frame at a time (Start, a physics step with the reported trigger contacts, the mouse-over
// messages, Update, coroutines, then Destroy and LoadLevel at the end of the frame) and calls the scripts'
// messages by name, as Unity does. Nothing is drawn; it prints what the scripts log and play.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const double frameTime = 1.0 / 60;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
        static readonly Dictionary<Object, double> destroyAt = new Dictionary<Object, double>();
        static readonly List<Contact> contacts = new List<Contact>();
        static readonly Dictionary<(Type, string), MethodInfo> handlers = new Dictionary<(Type, string), MethodInfo>();
        static int frames;
        static string hoverName;
        static GameObject hovered;
        internal static int? levelToLoad;

        class Contact
        {
            public GameObject body, trigger;
            public bool begun, ended;
        }

        internal static double now { get { return frames * frameTime; } }

        /// <summary>True once a script has called Application.Quit.</summary>
        public static bool quit { get; internal set; }

        /// <summary>The loaded level's objects, in the order they were made.</summary>
        public static IReadOnlyList<GameObject> scene { get { return objects; } }

        public static void AddLevel(int index, Action build) { levels[index] = build; }

        /// <summary>Any object of that name in the level, active or not; null when there is none.</summary>
        public static GameObject Named(string name) { return objects.FirstOrDefault(o => o.name == name); }

        internal static void Print(string line) { Console.WriteLine(line); }

        /// <summary>Starts the game afresh at level index: nothing held, the mouse over nothing, no quit.</summary>
        public static void Start(int index)
        {
            quit = false;
            Input.keys.Clear();
            Array.Clear(Input.buttons);
            Input.EndFrame();
            Input.mousePosition = Vector3.zero;
            hoverName = null;
            LoadLevel(index);
        }

        /// <summary>Destroys every object of the loaded level and builds level index anew; time since load restarts.</summary>
        public static void LoadLevel(int index)
        {
            foreach (GameObject o in objects.ToList()) o.DestroyNow();
            contacts.Clear();
            coroutines.Clear();
            destroyAt.Clear();
            levelToLoad = null;
            hovered = null;
            frames = 0;
            Application.loadedLevel = index;
            Print("level " + index);
            levels[index]();
        }

        // Input, as the host reports it.
        public static void MoveMouse(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); }
        public static void MouseOver(string name) { hoverName = name; }

        public static void PressButton(int button)
        {
            Input.buttons[button] = true;
            Input.buttonsDown[button] = true;
        }

        public static void ReleaseButton(int button)
        {
            Input.buttons[button] = false;
            Input.buttonsUp[button] = true;
        }

        public static void PressKey(string key)
        {
            Input.keys.Add(key);
            Input.keysDown.Add(key);
        }

        public static void ReleaseKey(string key)
        {
            Input.keys.Remove(key);
            Input.keysUp.Add(key);
        }

        /// <summary>The body's collider starts touching the trigger.</summary>
        public static void Touch(GameObject body, GameObject trigger)
        {
            if (!contacts.Any(c => c.body == body && c.trigger == trigger && !c.ended))
                contacts.Add(new Contact { body = body, trigger = trigger });
        }

        /// <summary>The body's collider stops touching the trigger.</summary>
        public static void Untouch(GameObject body, GameObject trigger)
        {
            foreach (Contact c in contacts.Where(c => c.body == body && c.trigger == trigger)) c.ended = true;
        }

        internal static void ScheduleDestroy(Object obj, float t)
        {
            if ((object)obj == null) return;
            double at = now + t;
            double earlier;
            destroyAt[obj] = destroyAt.TryGetValue(obj, out earlier) ? Math.Min(earlier, at) : at;
        }

        /// <summary>Runs one frame of 1/60 s.</summary>
        public static void Step()
        {
            foreach (MonoBehaviour b in Live().OfType<MonoBehaviour>().Where(b => b.enabled && !b.started).ToList())
            {
                b.started = true;
                Send(b, "Start", null);
            }
            PhysicsStep();
            MouseStep();
            foreach (MonoBehaviour b in Live().OfType<MonoBehaviour>().ToList())
                if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Send(b, "Update", null);
            foreach (Coroutine c in coroutines.ToList())
            {
                if (c.owner == null) coroutines.Remove(c);
                else if (now >= c.resumeAt - 1e-6) Guard(c.owner.GetType().Name + " coroutine", c.Resume);
            }
            foreach (KeyValuePair<Object, double> d in destroyAt.Where(d => d.Value <= now + 1e-6).ToList())
            {
                destroyAt.Remove(d.Key);
                if (!d.Key.destroyed) d.Key.DestroyNow();
            }
            Input.EndFrame();
            frames++;
            if (levelToLoad != null) LoadLevel(levelToLoad.Value);
        }

        static IEnumerable<Component> Live()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components);
        }

        static void PhysicsStep()
        {
            foreach (GameObject o in objects.Where(o => o.activeInHierarchy))
            {
                Rigidbody body = o.GetComponent<Rigidbody>();
                if (body != null) o.transform.position = o.transform.position + body.velocity * (float)frameTime;
            }
            foreach (Contact c in contacts.ToList())
            {
                if (c.ended || c.body.destroyed || c.trigger.destroyed) contacts.Remove(c);
                if (!c.body.activeInHierarchy || !c.trigger.activeInHierarchy || (c.ended && !c.begun)) continue;
                string message = c.ended ? "OnTriggerExit" : c.begun ? "OnTriggerStay" : "OnTriggerEnter";
                c.begun = true;
                SendAll(c.trigger, message, c.body.collider);
                SendAll(c.body, message, c.trigger.collider);
            }
        }

        static void MouseStep()
        {
            GameObject target = hoverName == null ? null : Named(hoverName);
            if (target != null && (!target.activeInHierarchy || target.layer == LayerMask.NameToLayer("Ignore Raycast"))) target = null;
            if (!ReferenceEquals(target, hovered))
            {
                if (hovered != null && hovered.activeInHierarchy) SendAll(hovered, "OnMouseExit", null);
                hovered = target;
                if (target != null) SendAll(target, "OnMouseEnter", null);
            }
            if (hovered != null) SendAll(hovered, "OnMouseOver", null);
        }

        static void SendAll(GameObject target, string message, object argument)
        {
            foreach (Component c in target.components.ToList())
                if (!c.destroyed) Send(c, message, argument);
        }

        /// <summary>Calls the script's method of that name, private or public, with or without its one parameter.</summary>
        internal static void Send(Component target, string message, object argument)
        {
            if (!(target is MonoBehaviour)) return;
            Type type = target.GetType();
            MethodInfo method;
            if (!handlers.TryGetValue((type, message), out method))
                handlers[(type, message)] = method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            object[] arguments = method.GetParameters().Length == 0 ? null : new[] { argument };
            Guard(type.Name + "." + message, () => method.Invoke(target, arguments));
        }

        // As in Unity, a script's exception is logged and the frame goes on.
        static void Guard(string where, Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Exception cause = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Print("error in " + where + ": " + cause.GetType().Name + ": " + cause.Message);
            }
        }
    }
}
