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
    public static string[] Play(int level, params string[] commands)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Program.Run(level, new StringReader(string.Join("\n", commands)));
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(line => line.TrimEnd('\r')).ToArray();
    }

    /// <summary>The lines that "show NAME" printed for that object.</summary>
    public static string[] Shown(string[] output, string name)
    {
        return output.Where(line => line.StartsWith(name + " (")).ToArray();
    }

    public static string Now(string name) { return Program.Describe(Engine.Named(name)); }

    public static float Alpha(string line) { return Number(line, "alpha"); }

    public static string Text(string line) { return Regex.Match(line, "text \"(.*)\"").Groups[1].Value; }

    /// <summary>The number after the word in a shown line, or the first coordinate after it.</summary>
    public static float Number(string line, string word)
    {
        return float.Parse(Regex.Match(line, Regex.Escape(word) + @" \(?(-?[\d.]+)").Groups[1].Value, CultureInfo.InvariantCulture);
    }
}
