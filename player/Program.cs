/*
 * Reads commands one per line from standard input and turns each into a call on a Scene. Every log
 * line and reply goes through Print, which folds a run of identical lines into one line plus a
 * count. Flush runs after the scene's first frame and after each command, so a run of repeats is
 * reported before the next command's output. It also clears last, so the same line in the next
 * command prints again.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The program's start: builds the scene, runs its first frame, then takes one command a line from
/// standard input and prints what the scripts log as they run. A line the scripts log again and
/// again is printed once, with a count.
/// </summary>
public static class Program
{
    /// <summary>
    /// The line printed most recently; Flush sets it back to null.
    /// </summary>
    static string last;
    /// <summary>
    /// How many times last arrived again since it was printed; Flush writes this count and sets it
    /// to zero.
    /// </summary>
    static int repeats;

    public static void Main()
    {
        // The Scene constructor already runs a frame, so its log lines reach Print before any
        // command is read.
        var scene = new Scene(Print);
        Flush();
        string line;
        // HasQuit is checked before each read, so a command that quits ends the loop without
        // reading another line.
        while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
                continue;
            // Splits at the first space only, so "mouse down 3 4" gives the command "mouse" and
            // the rest "down 3 4".
            var words = line.Split(' ', 2);
            var rest = words.Length > 1 ? words[1].Trim() : "";
            switch (words[0])
            {
                case "click":
                    Say(scene.Click(rest));
                    break;
                case "key":
                    if (Enum.TryParse<KeyCode>(rest, out var key))
                        scene.Key(key);
                    else
                        Say("no key named " + rest);
                    break;
                case "mouse":
                    var m = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    // Both down and drag mean the button is held; only up releases it, so "mouse
                    // drag 12.5 40" calls Mouse(true, 12.5, 40). The invariant culture keeps the
                    // dot as the decimal mark.
                    if (m.Length == 3 && (m[0] == "down" || m[0] == "drag" || m[0] == "up")
                        && float.TryParse(m[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var x)
                        && float.TryParse(m[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var y))
                        scene.Mouse(m[0] != "up", x, y);
                    else
                        Say("mouse takes down, drag or up, then X Y");
                    break;
                case "frames":
                    // Zero is accepted and runs no frame; negative numbers and text are refused.
                    if (int.TryParse(rest, out var n) && n >= 0)
                        scene.Frames(n);
                    else
                        Say("frames takes a number");
                    break;
                case "show":
                    Say(scene.Show(rest));
                    break;
                case "strokes":
                    // The flag records whether Strokes yielded anything at all.
                    var none = true;
                    foreach (var stroke in scene.Strokes())
                    {
                        Say(stroke);
                        none = false;
                    }
                    if (none)
                        Say("no strokes");
                    break;
                default:
                    Say("unknown command: " + line);
                    break;
            }
            Flush();
        }
        if (Engine.HasQuit)
            Console.WriteLine("Application.Quit: the player ends");
    }

    static void Print(string line)
    {
        // A line equal to the last one is only counted, so three identical lines in a row print
        // once, followed by "(and 2 more times)".
        if (line == last)
        {
            repeats++;
            return;
        }
        Flush();
        Console.WriteLine(line);
        last = line;
    }

    /// <summary>
    /// Click and Show return null when there is nothing to say, and Say drops that null.
    /// </summary>
    static void Say(string line)
    {
        if (line != null)
            Print(line);
    }

    static void Flush()
    {
        if (repeats > 0)
            Console.WriteLine($"  (and {repeats} more times)");
        repeats = 0;
        last = null;
    }
}
