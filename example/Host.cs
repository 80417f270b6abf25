// The host's part of the start: loads 0_title, keeps PlayerPrefs in a file, and turns the player's
// commands into frames of input.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Host
{
    readonly Action<string> output;
    readonly string prefsPath;

    // prefsPath: the file that keeps PlayerPrefs across runs, or null to keep them in memory only.
    public Host(Action<string> output, string prefsPath = null, string firstScene = "0_title")
    {
        this.output = output;
        this.prefsPath = prefsPath;
        // Reset drops the objects, pending calls and settings left by an earlier host, and the
        // builders must be registered before any scene loads.
        Engine.Output = output;
        Engine.Reset();
        Scenes.Register();
        // Each line is key, type and value split by tabs, as Save writes them; type int is parsed
        // as a number, and any other type is kept as a string.
        if (prefsPath != null && File.Exists(prefsPath))
            foreach (var parts in File.ReadAllLines(prefsPath).Select(line => line.Split('\t')))
                if (parts[1] == "int")
                    PlayerPrefs.SetInt(parts[0], int.Parse(parts[2]));
                else
                    PlayerPrefs.SetString(parts[0], parts[2]);
        // Set only after the file is read, so loading the file does not write it back.
        PlayerPrefs.Changed = Save;
        Application.LoadLevel(firstScene);
        // LoadLevel only names the scene; a frame builds it at its end and the next frame runs its
        // Start calls, so stepping until no frame loads leaves the scene started.
        do
            Engine.Step(false);
        while (Engine.SceneLoaded);
    }

    public void Run(string command)
    {
        output("> " + command);
        var words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out var n) ? n : float.NaN).ToArray();
        // Any word that is not an invariant-culture number, such as the L of hold L, gives NaN and
        // sets the array to null, so only the hold and push cases, which ignore the count, can
        // match.
        if (numbers.Contains(float.NaN)) numbers = null;
        switch (words.FirstOrDefault(), numbers?.Length)
        {
            case ("click", 0):
            case ("click", 2):
                // The press comes in one frame and the release in the next, giving OnMouseDown
                // then OnMouseUp; without numbers the pointer stays where it was.
                if (numbers.Length == 2) Input.mousePosition = new Vector3(numbers[0], numbers[1], 0);
                Engine.Step(true);
                Engine.Step(false);
                break;
            case ("enter", 0):
                Engine.Step(false, KeyCode.Return);
                break;
            case ("hold", _) when words.Length == 2 && Enum.TryParse(words[1], out KeyCode key):
                Engine.Step(false, key);
                break;
            case ("drag", 4):
                var from = new Vector3(numbers[0], numbers[1], 0);
                var to = new Vector3(numbers[2], numbers[3], 0);
                Input.mousePosition = from;
                Engine.Step(true);
                // Five steps of a fifth each end exactly at the target: from (0, 0) to (1, 0) the
                // pointer visits 0.2, 0.4, 0.6, 0.8 and 1.
                for (int i = 1; i <= 5; i++)
                {
                    Input.mousePosition = from + new Vector3((to.x - from.x) * i / 5, (to.y - from.y) * i / 5, 0);
                    Engine.Step(true);
                }
                Engine.Step(false);
                break;
            case ("push", _) when words.Length == 2:
                var script = GameObject.Find(words[1])?.GetComponent<MonoBehaviour>();
                var push = script?.GetType().GetMethod("ButtonPush");
                if (push == null)
                {
                    output("no active button " + words[1]);
                    return;
                }
                push.Invoke(script, null);
                Engine.Step(false);
                break;
            case ("wait", 1):
                // Seconds are rounded to frames at 60 a second, so wait 2.5 steps 150 frames and
                // wait 0.1 steps 6.
                for (int i = (int)Math.Round(numbers[0] * Engine.FramesPerSecond); i > 0; i--)
                    Engine.Step(false);
                break;
            case ("show", 0):
                foreach (var obj in Engine.Objects.Where(o => o.activeSelf).ToList())
                    output(Describe(obj));
                break;
            default:
                output("unknown command: " + command);
                break;
        }
        // Any scene loaded by a frame of the command is started before the next command runs; a
        // push that finds no button returns before this loop.
        while (Engine.SceneLoaded)
            Engine.Step(false);
    }

    static string Describe(GameObject obj)
    {
        var p = obj.transform.position;
        var line = string.Join(" ", obj.name, Number(p.x), Number(p.y), Number(p.z));
        if (obj.GetComponent<Image>() is Image image)
            line += " sprite=" + (image.sprite ? image.sprite.name : "none") + " alpha=" + Number(image.color.a);
        if (obj.GetComponent<Text>() is Text text)
            line += " text=\"" + text.text.Replace("\n", "\\n") + "\"";
        return line;
    }

    static string Number(float value) => Math.Round(value, 3).ToString(CultureInfo.InvariantCulture);

    /// <summary>
    /// Rewrites the whole file on each change, in the form the constructor reads.
    /// </summary>
    void Save()
    {
        if (prefsPath != null)
            File.WriteAllLines(prefsPath, PlayerPrefs.All.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "string") + "\t" + p.Value));
    }
}
