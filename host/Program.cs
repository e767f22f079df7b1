// The start. In Unity the engine loads a level, feeds the scripts input and runs the frames; here this console
// program does that part: it builds the levels (Levels.cs), reads one command a line and prints the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
    const string Usage = "commands: wait S, mouse X Y, down B, up B, key K, keyup K, over [NAME], enter NAME, leave NAME, show [NAME]";

    public static void Main(string[] args)
    {
        // The optional first argument is the level index. No argument gives 0, a non-number makes
        // int.Parse throw, and an index without a builder makes LoadLevel throw.
        Run(args.Length > 0 ? int.Parse(args[0]) : 0, Console.In);
    }

    /// <summary>Starts at the level and plays the commands until the input ends or a script quits.</summary>
    public static void Run(int level, TextReader input)
    {
        // Register has to come first, since Start loads the level through the builders it adds.
        Levels.Register();
        Engine.Start(level);
        // Kept apart from Run so that more input can be played on the level already loaded without
        // resetting it.
        Play(input);
    }

    /// <summary>Plays the commands on the loaded level until the input ends or a script quits.</summary>
    public static void Play(TextReader input)
    {
        string line;
        // quit is checked before each read, so no line is consumed after a script calls
        // Application.Quit.
        while (!Engine.quit && (line = input.ReadLine()) != null)
        {
            // Blank lines are skipped; a line that Command rejects is echoed after "? " along with
            // the usage text.
            if (line.Trim().Length > 0 && !Command(line.Trim())) Console.WriteLine("? " + line.Trim() + " (" + Usage + ")");
        }
    }

    static bool Command(string line)
    {
        // Splits off the verb from the rest: "mouse 10 20" gives words ["mouse", "10 20"] and
        // numbers ["10", "20"].
        string[] words = line.Split(' ', 2);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        string[] numbers = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float x, y;
        int button;
        switch (words[0])
        {
            case "wait":
                // Invariant culture makes "0.5" parse with a decimal point in any locale.
                if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out x)) return false;
                // Seconds become whole frames of 1/60 s. A wait of 0.5 gives 30 steps, 0.005
                // rounds 0.3 down to 0 and runs none, and a negative time runs none. The loop
                // stops early once a script quits.
                for (int frame = (int)Math.Round(x / Engine.frameTime); frame > 0 && !Engine.quit; frame--) Engine.Step();
                return true;
            case "mouse":
                if (numbers.Length != 2 || !float.TryParse(numbers[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                    || !float.TryParse(numbers[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y)) return false;
                Engine.MoveMouse(x, y);
                return true;
            case "down":
            case "up":
                // Only buttons 0 and 1 are accepted; anything else falls through to the usage
                // message.
                if (!int.TryParse(rest, out button) || button < 0 || button > 1) return false;
                if (words[0] == "down") Engine.PressButton(button);
                else Engine.ReleaseButton(button);
                return true;
            case "key":
            case "keyup":
                if (rest.Length == 0) return false;
                if (words[0] == "key") Engine.PressKey(rest);
                else Engine.ReleaseKey(rest);
                return true;
            case "over":
                // With no name the hover is cleared. The change takes effect at the next frame's
                // MouseStep, with OnMouseExit or OnMouseEnter, not at once.
                Engine.MouseOver(rest.Length > 0 ? rest : null);
                return true;
            case "enter":
            case "leave":
                // Named also finds inactive objects. Touch and Untouch only record the contact,
                // and the trigger messages follow on the next wait.
                GameObject hero = Engine.Named("orangeknight"), trigger = Engine.Named(rest);
                if (hero == null || trigger == null) Console.WriteLine("no object named " + (hero == null ? "orangeknight" : rest));
                else if (words[0] == "enter") Engine.Touch(hero, trigger);
                else Engine.Untouch(hero, trigger);
                return true;
            case "show":
                GameObject named = Engine.Named(rest);
                // With no name only active objects are listed; with a name, even an inactive
                // object is shown, marked inactive.
                if (rest.Length == 0) foreach (GameObject o in Engine.scene.Where(o => o.activeInHierarchy)) Console.WriteLine(Describe(o));
                else Console.WriteLine(named == null ? "no object named " + rest : Describe(named));
                return true;
        }
        return false;
    }

    /// <summary>One line: the object's name, position and what can be seen of it.</summary>
    public static string Describe(GameObject o)
    {
        List<string> parts = new List<string> { o.name + " " + o.transform.position };
        if (!o.activeInHierarchy) parts.Add("inactive");
        Camera camera = o.GetComponent<Camera>();
        if (camera != null) parts.Add("camera " + OnOff(camera.enabled));
        Light light = o.GetComponent<Light>();
        if (light != null) parts.Add("light " + OnOff(light.enabled) + " " + light.intensity.ToString("F2"));
        GUIText text = o.GetComponent<GUIText>();
        // Newlines are escaped so each object stays on one output line.
        if (text != null) parts.Add("text \"" + text.text.Replace("\n", "\\n") + "\" alpha " + text.color.a.ToString("F2"));
        GUITexture texture = o.GetComponent<GUITexture>();
        if (texture != null) parts.Add("texture " + Name(texture.texture) + " alpha " + texture.color.a.ToString("F2"));
        Renderer renderer = o.GetComponent<Renderer>();
        if (renderer != null) parts.Add("renderer " + OnOff(renderer.enabled) + " " + Name(renderer.material.mainTexture));
        Animation animation = o.GetComponent<Animation>();
        // playing stays null until Play or CrossFade is called, so nothing is printed before that.
        if (animation != null && animation.playing != null) parts.Add("playing " + animation.playing);
        AudioSource audio = o.GetComponent<AudioSource>();
        if (audio != null && audio.mute) parts.Add("muted");
        if (audio != null && audio.paused) parts.Add("paused");
        Rigidbody body = o.GetComponent<Rigidbody>();
        if (body != null) parts.Add("velocity " + body.velocity);
        return string.Join(", ", parts);
    }

    static string OnOff(bool on) { return on ? "on" : "off"; }

    /// <summary>
    /// o == null uses the Unity-style overload, so a destroyed object also prints as none.
    /// </summary>
    static string Name(UnityEngine.Object o) { return o == null ? "none" : o.name; }
}
