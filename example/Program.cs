/*
 * Runs the game without a screen, driven by typed commands. Main registers the scene builders and
 * loads the first scene. It then passes each line from standard input to Do until Player.Quit is
 * set or input ends. Do splits the line into words, looks up the object named by the second word,
 * and then either steps Player (frames, taps, touches, back) or prints state. Show turns one
 * object's visible state into the line that the show command prints.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Starts the game in Splash (or the scene named) and plays it from typed commands, one a line.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        // Fills Player.Scenes with one builder per scene name before the first scene is started.
        Scenes.Register();
        Player.Start(args.Length > 0 ? args[0] : "Splash");
        string line;
        // ReadLine returns null at the end of input, which ends the loop just as quit does.
        while (!Player.Quit && (line = Console.ReadLine()) != null)
            Do(line);
    }

    /// <summary>Runs one command; each but show, prefs and quit then runs one frame.</summary>
    public static void Do(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // The lookup runs for every command that has a second word, so target is also null when
        // the command takes no name.
        GameObject target = words.Length > 1 ? Player.Find(words[1]) : null;
        switch (words.Length > 0 ? words[0] : string.Empty)
        {
            case "wait":
                // Seconds become frames at 60 per second, rounded: "wait 0.5" runs 30 frames and
                // "wait 0.01" runs 1 (0.6 rounds up). The invariant culture makes the decimal
                // separator a dot everywhere. The loop stops early if a frame sets Quit.
                for (int frame = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) * 60); frame > 0 && !Player.Quit; frame--)
                    Player.Frame();
                break;
            case "tap":
                if (target == null)
                    Console.WriteLine("no " + words[1]);
                else
                    Player.Tap(target);
                break;
            case "touch":
                Player.Touch();
                break;
            case "back":
                Player.Back();
                break;
            case "send":
                if (target == null)
                    Console.WriteLine("no " + words[1]);
                else
                    target.SendMessage(words[2], words.Length > 3 ? (object)int.Parse(words[3]) : null);
                // The frame runs even when the named object was not found.
                Player.Frame();
                break;
            case "show":
                foreach (GameObject g in Player.Objects)
                    Console.WriteLine(Show(g));
                break;
            case "prefs":
                foreach (var pref in PlayerPrefs.Values)
                    Console.WriteLine(pref.Key + " = " + pref.Value);
                break;
            case "quit":
                Player.Quit = true;
                break;
            default:
                // Both unknown commands and empty lines land here.
                Console.WriteLine("commands: wait SECONDS, tap NAME, touch, back, send NAME METHOD [NUMBER], show, prefs, quit");
                break;
        }
    }

    /// <summary>One line of what the player sees of an object.</summary>
    static string Show(GameObject g)
    {
        SpriteRenderer sprite = g.GetComponent<SpriteRenderer>();
        GUIText guiText = g.GetComponent<GUIText>();
        UnityEngine.UI.Text uiText = g.GetComponent<UnityEngine.UI.Text>();
        Animator animator = g.GetComponent<Animator>();
        string text = guiText != null ? guiText.text : uiText != null ? uiText.text : null;
        return g.name + " " + g.transform.position
            + (sprite != null && sprite.sprite != null ? " sprite " + sprite.sprite.name : string.Empty)
            + (text != null ? " text \"" + text + "\"" : string.Empty)
            + (animator != null && animator.values.Count > 0 ? " " + string.Join(" ", animator.values.Select(v => v.Key + "=" + v.Value)) : string.Empty)
            + (g.GetComponent<AudioSource>() != null && g.GetComponent<AudioSource>().isPlaying ? " playing" : string.Empty)
            + (!g.activeSelf ? " inactive" : g.renderer != null && !g.renderer.enabled ? " hidden" : string.Empty);
    }
}
