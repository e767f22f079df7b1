// Stand-in for the Unity engine: time, input, levels, the log and coroutines, as the host drives them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get { return (float)Engine.frameTime; } }
        public static float timeSinceLevelLoad { get { return (float)Engine.now; } }
    }

    /// <summary>
    /// Only these three key codes exist in this stub, while Unity's KeyCode enum has many more.
    /// </summary>
    public enum KeyCode { Space, R, T }

    public static class Input
    {
        // What the host reports: keys and mouse buttons held, pressed this frame and released this frame.
        internal static readonly HashSet<string> keys = new HashSet<string>(), keysDown = new HashSet<string>(), keysUp = new HashSet<string>();
        internal static readonly bool[] buttons = new bool[3], buttonsDown = new bool[3], buttonsUp = new bool[3];

        public static Vector3 mousePosition;

        /// <summary>
        /// An unknown key name here just reads as not held, whereas Unity throws an
        /// ArgumentException for a name it does not know.
        /// </summary>
        public static bool GetKey(string name) { return keys.Contains(name); }
        public static bool GetKeyDown(string name) { return keysDown.Contains(name); }
        public static bool GetKey(KeyCode key) { return GetKey(Name(key)); }
        public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(Name(key)); }
        public static bool GetMouseButton(int button) { return buttons[button]; }
        public static bool GetMouseButtonDown(int button) { return buttonsDown[button]; }
        public static bool GetMouseButtonUp(int button) { return buttonsUp[button]; }

        static string Name(KeyCode key) { return key.ToString().ToLowerInvariant(); }

        internal static void EndFrame()
        {
            keysDown.Clear();
            keysUp.Clear();
            Array.Clear(buttonsDown);
            Array.Clear(buttonsUp);
        }
    }

    public static class GUIUtility
    {
        public static int hotControl;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>Loads the level at the end of the frame.</summary>
        public static void LoadLevel(int index) { Engine.levelToLoad = index; }
        public static bool CanStreamedLevelBeLoaded(int index) { return Engine.levels.ContainsKey(index); }
        /// <summary>
        /// This stub only prints the address, while Unity opens it.
        /// </summary>
        public static void OpenURL(string url) { Engine.Print("open " + url); }

        public static void Quit()
        {
            Engine.Print("quit");
            Engine.quit = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Print(Convert.ToString(message)); }
        public static void LogWarning(object message) { Engine.Print("warning: " + message); }
    }

    public static class LayerMask
    {
        /// <summary>
        /// Only these built-in names resolve here, so a user-defined layer name gives -1, where
        /// Unity would return that layer's index.
        /// </summary>
        static readonly string[] builtIn = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

        public static int NameToLayer(string layerName) { return Array.IndexOf(builtIn, layerName); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;

        /// <summary>Runs the routine to its next yield, then waits for the frame that the yield asks for.</summary>
        internal void Resume()
        {
            Engine.coroutines.Remove(this);
            if (!routine.MoveNext()) return;
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            resumeAt = Engine.now + (wait != null ? wait.seconds : Engine.frameTime / 2);
            Engine.coroutines.Add(this);
        }
    }
}
