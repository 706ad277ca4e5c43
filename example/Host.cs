// The start of the game: a short host that does the Unity player's part. It starts at scene 0 (or the
// scene given), then reads one command a line and runs one frame after each (a key: two frames).
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Printed at start and again after any command that is unknown, lacks a needed word, or fails
    /// to parse.
    /// </summary>
    const string Usage = "commands: show | click PATH | key C|D|Escape | hold PATH | release PATH | wait SECONDS | move PATH X Y Z | quit";

    public static void Main(string[] args)
    {
        // The first argument is the scene index that Scenes.Build receives; with no argument,
        // scene 0 is built.
        Start(args.Length > 0 ? int.Parse(args[0]) : 0);
        Console.WriteLine(Usage);
        // Runs until the engine reports a quit or input ends, where ReadLine gives null.
        for (string line; !Engine.HasQuit && (line = Console.ReadLine()) != null;)
        {
            try
            {
                Run(line);
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                // Only parse errors, unknown key names from Enum.Parse, and missing words reach
                // here; the game keeps running and no frame is run.
                Console.WriteLine(Usage);
            }
        }
        // The end of input closes the game as a player would, with its preferences saved.
        Application.Quit();
    }

    public static void Start(int scene)
    {
        Engine.SceneBuilder = Scenes.Build;
        Engine.Start(scene);
    }

    public static void Run(string line)
    {
        // Runs of spaces give no empty words; a blank line has no words, so the command is "" and
        // falls to the usage line.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string command = words.Length > 0 ? words[0] : "";
        // GameObject.Find reaches only active objects, by name or by a path such as
        // "GameMenu/Start", as printed by show.
        GameObject target = words.Length > 1 ? GameObject.Find(words[1]) : null;
        // These four commands need an object; without one they stop here with no frame run.
        if ((command == "click" || command == "hold" || command == "release" || command == "move") && target == null)
        {
            Console.WriteLine(words.Length > 1 ? "no active object " + words[1] : Usage);
            return;
        }
        switch (command)
        {
            case "show":
                foreach (GameObject root in Engine.Roots)
                {
                    Show(root.transform, "");
                }
                break;
            case "click":
                Click(target);
                break;
            case "key":
                // The key gets this frame and then the one at the end of Run, two in all.
                Engine.Press(Enum.Parse<KeyCode>(words[1]));
                Engine.Frame();
                break;
            case "hold":
                // Calls the pedal handler directly; an object without one gets only the closing
                // frame.
                target.GetComponent<IPointerDownHandler>()?.OnPointerDown(new PointerEventData());
                break;
            case "release":
                target.GetComponent<IPointerUpHandler>()?.OnPointerUp(new PointerEventData());
                break;
            case "wait":
                // The closing frame is counted in, so "wait 2" hands 2 minus FrameSeconds to
                // Engine.Wait.
                Engine.Wait(float.Parse(words[1], CultureInfo.InvariantCulture) - Engine.FrameSeconds);
                break;
            case "move":
                // Sets the world position; all three numbers use the invariant culture, so "1.5"
                // parses the same under any locale.
                target.transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
                break;
            case "quit":
                // Returns before the closing frame.
                Application.Quit();
                return;
            default:
                Console.WriteLine(Usage);
                return;
        }
        // Every command that gets here, including show, hold and release, ends with one frame.
        Engine.Frame();
    }

    static void Click(GameObject target)
    {
        Button button = target.GetComponent<Button>();
        // A disabled or non-interactable Button is refused, as it would be for a player's click.
        if (button == null || !button.enabled || !button.IsInteractable())
        {
            Console.WriteLine(target.name + (button == null ? " is no button" : " is not interactable"));
            return;
        }
        try
        {
            // Listener exceptions are printed here, because Main only catches format, argument and
            // index errors.
            button.onClick.Invoke();
        }
        catch (Exception e)
        {
            Console.WriteLine(e);
        }
    }

    // Each active object's path, with what a player sees of it.
    static void Show(Transform t, string parent)
    {
        GameObject o = t.gameObject;
        // Returning here skips the whole subtree, so from the roots down only objects active in
        // the hierarchy are printed.
        if (!o.activeSelf)
        {
            return;
        }
        // The path joins names with "/", such as "GameMenu/Back", the same form that click and
        // hold accept.
        string path = parent + o.name, line = path;
        Text text = o.GetComponent<Text>();
        Button button = o.GetComponent<Button>();
        Slider slider = o.GetComponent<Slider>();
        Image image = o.GetComponent<Image>();
        CanvasGroup group = o.GetComponent<CanvasGroup>();
        line += text == null ? "" : " \"" + text.text + "\"";
        line += button == null ? "" : button.enabled && button.IsInteractable() ? " [button]" : " [button, not interactable]";
        line += slider == null ? "" : " value " + Format(slider.value);
        line += image == null ? "" : " sprite " + (image.sprite ? image.sprite.name : "none") + " fill " + Format(image.fillAmount);
        line += group == null ? "" : " alpha " + Format(group.alpha);
        // Positions are printed only for physics bodies and cameras.
        if (o.GetComponent<Rigidbody>() != null || o.GetComponent<Camera>() != null)
        {
            Vector3 p = t.position;
            line += " at (" + Format(p.x) + ", " + Format(p.y) + ", " + Format(p.z) + ")";
        }
        Console.WriteLine(line);
        for (int i = 0; i < t.childCount; i++)
        {
            Show(t.GetChild(i), path + "/");
        }
    }

    /// <summary>
    /// At most two decimals with no trailing zeros: 0.5 gives "0.5", 1.234 gives "1.23", and 3
    /// gives "3".
    /// </summary>
    static string Format(float value) => value.ToString("0.##", CultureInfo.InvariantCulture);

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);
}
