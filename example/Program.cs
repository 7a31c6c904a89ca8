/*
 * Builds a small scene in code and drives it from standard input. Each line names keys to hold and
 * a number of seconds. The loop runs that many 60-per-second engine frames with those keys held,
 * then prints the camera, cell, spinner and switch state. Input.held and the Time counters are the
 * state this loop shares with the scripts.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

// The host's part: builds one scene of the scripts in code and plays it at 60 frames a second.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
new GameObject().AddComponent<Manager>();
var view = new GameObject();
view.AddComponent<cameraController>();
var camera = view.AddComponent<Camera>();
view.AddComponent<camera_zoom>().cam = camera;
var cell = new GameObject().AddComponent<BloodTravel>();
cell.pointList = new[] { new Vector3(0, 0, 0), new Vector3(4, 0, 0), new Vector3(4, 4, 0), new Vector3(0, 4, 4) };
cell.loopAll = true;
var spinner = new GameObject().AddComponent<spin>();
spinner.rotateSpeed = 45;
var onOff = new GameObject().AddComponent<onOffSwitch>();
(onOff.objs, onOff.timeOn, onOff.timeOff) = (new[] { new GameObject(), new GameObject() }, 2, 6);

string line;
while ((line = Console.ReadLine()) != null)
{
    // Key names to hold, then the seconds to hold them.
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // Enum.TryParse also accepts numbers such as "9", so IsDefined rejects values outside KeyCode.
    // A bad name becomes null, and that rejects the whole line.
    var keys = words.SkipLast(1).Select(w => Enum.TryParse(w, out KeyCode k) && Enum.IsDefined(k) ? k : (KeyCode?)null).ToList();
    if (words.Length == 0 || !float.TryParse(words[^1], out var seconds) || keys.Contains(null))
    {
        Console.Error.WriteLine("hint: [RightArrow|LeftArrow|UpArrow|DownArrow|R ...] seconds, e.g. RightArrow 0.5");
        continue;
    }
    // Keys not named on this line are released, so a line holding only seconds plays with no key
    // held.
    Input.held.Clear();
    Input.held.UnionWith(keys.Select(k => k.Value));
    // For example, 0.5 seconds gives 30 frames, while anything under 1/120 second gives none but
    // still prints the state.
    for (int i = 0; i < Math.Round(seconds * 60); i++)
    {
        Engine.Frame(1 / 60f);
    }
    Console.WriteLine($"t={Time.realtimeSinceStartup:0.0} scene={SceneManager.loadedScene ?? "-"} "
        + $"camera={Show(view.transform.eulerAngles)} fov={camera.fieldOfView} "
        + $"cell={Show(cell.transform.position)} spin={Show(spinner.transform.eulerAngles)} shown={onOff.objs[0].activeSelf}");
}

// The third format section prints a value that rounds to zero, such as -0.04, as 0 rather than -0.
static string Show(Vector3 v) => $"({v.x:0.#;-0.#;0}, {v.y:0.#;-0.#;0}, {v.z:0.#;-0.#;0})";
