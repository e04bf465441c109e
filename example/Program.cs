// Plays the Unity engine's part on the stand-in: loads scene 0, then runs the game by typed
// commands, one a line, with a frame and a status line after each.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Length in seconds of every frame run here; the wait command counts its time in frames of
    /// this size.
    /// </summary>
    private const float FrameTime = 0.1f;

    public static void Main()
    {
        Scenes.Register();
        // Scene 0 is made at once, but its behaviours only get Start in the frame that follows, so
        // the first status line shows the started scene.
        Application.LoadLevel(0);
        Engine.Frame(FrameTime);
        Console.WriteLine(Status());
        string line;
        // Stops once Application.Quit has run, when input ends, or on a line reading quit; a blank
        // line runs no frame.
        while (!Engine.Ended && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            var key = KeyCode.None;
            try
            {
                key = Run(words);
            }
            catch (Exception e)
            {
                // Messages and mouse events reach the scripts by reflection, which wraps their
                // exceptions, so the inner exception's message is shown when there is one.
                Console.WriteLine("error: " + (e.InnerException ?? e).Message);
            }
            if (!Engine.Ended)
            {
                // Every accepted line, failed or not, is followed by one frame with the typed key
                // held and then a status line.
                Engine.Frame(FrameTime, key);
                Console.WriteLine(Status());
            }
        }
        if (!Engine.Ended)
        {
            // Quitting here also writes PlayerPrefs to its file.
            Application.Quit();
        }
    }

    private static KeyCode Run(string[] words)
    {
        var command = words[0];
        if (command == "key" && words.Length == 2 && words[1] == "escape")
        {
            return KeyCode.Escape;
        }
        if (command == "wait" && words.Length == 2)
        {
            // For wait 1 the loop runs at t = 0.1, 0.2 ... 1.0, which is ten frames; the small
            // margin keeps float drift in the sum from losing the last one. Main then runs one
            // frame more.
            for (var t = FrameTime; t <= Number(words[1]) + 0.0001f; t += FrameTime)
            {
                Engine.Frame(FrameTime);
            }
            return KeyCode.None;
        }
        if (!(command == "click" && words.Length == 2 || command == "drag" && words.Length == 3 || command == "send" && words.Length >= 3))
        {
            Console.WriteLine("unknown command: " + string.Join(" ", words));
            return KeyCode.None;
        }
        var o = GameObject.Find(words[1]);
        if (o == null)
        {
            Console.WriteLine("no object " + words[1]);
        }
        else if (command == "send")
        {
            int number;
            // With no fourth word, the method that takes no argument is called. Otherwise a whole
            // number is passed as an int, and any other word must be true or false, or bool.Parse
            // throws and Main prints the error.
            o.SendMessage(words[2], words.Length < 4 ? null : int.TryParse(words[3], out number) ? number : (object)bool.Parse(words[3]));
        }
        else
        {
            // A click is a press and a release on the object; a drag moves the mouse x by the
            // given amount between them.
            Engine.Press(o);
            if (command == "drag")
            {
                Engine.Drag(o, Number(words[2]));
            }
            Engine.Release(o);
        }
        return KeyCode.None;
    }

    private static float Number(string text)
    {
        // Invariant culture, so a dot is the decimal point whatever the machine's locale.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The scene, StaticData, the volume, and in the arcade game each avatar and the bullets left.
    /// </summary>
    private static string Status()
    {
        // Players are numbered from 1: with Charaters[1] and Charaters[3] set, the line shows
        // players 2,4.
        var players = Enumerable.Range(0, 5).Where(i => StaticData.Charaters[i]).Select(i => i + 1);
        var status = "[" + Application.loadedLevelName + "] players " + string.Join(",", players) + " bullets " +
            StaticData.BulletsCount + " weapon " + StaticData.SelectedWeaponId + " volume " + AudioListener.volume;
        var game = UnityEngine.Object.FindObjectOfType<ArcadeController>();
        if (game != null && game.GetCharacterAvatars() != null)
        {
            status += " | " + string.Join(", ", game.GetCharacterAvatars().Select(a =>
                a.name + (a.IsActive() ? " turn" : "") + (a.IsDied() ? " dead" : ""))) + " | bullets left " + game.GetBulletsCount();
        }
        return status;
    }
}
