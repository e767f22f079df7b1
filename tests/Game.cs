using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays a level through the host, as a user would with typed commands, and reads what it printed.</summary>
static class Game
{
    /// <summary>Starts the game at the level, plays the commands and returns what it printed.</summary>
    public static string[] Play(int level, params string[] commands)
    {
        return Capture(() => Program.Run(level, new StringReader(string.Join("\n", commands))));
    }

    /// <summary>Plays more commands on the level as it is now.</summary>
    public static string[] Then(params string[] commands)
    {
        return Capture(() => Program.Play(new StringReader(string.Join("\n", commands))));
    }

    static string[] Capture(Action play)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            play();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(line => line.TrimEnd('\r')).ToArray();
    }

    /// <summary>What "show NAME" prints now.</summary>
    public static string Now(string name) { return Program.Describe(Engine.Named(name)); }

    /// <summary>The cameras that are on now.</summary>
    public static string[] Cameras()
    {
        return Engine.scene.Where(o => o.GetComponent<Camera>() != null && o.GetComponent<Camera>().enabled).Select(o => o.name).ToArray();
    }

    /// <summary>The alpha of the text or texture in a shown line.</summary>
    public static float Alpha(string line) { return float.Parse(Regex.Match(line, @"alpha (-?[\d.]+)").Groups[1].Value, CultureInfo.InvariantCulture); }

    public static string Text(string line) { return Regex.Match(line, "text \"(.*)\"").Groups[1].Value; }
}
