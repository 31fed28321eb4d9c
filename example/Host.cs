using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the game's scripts: loads a scene, sends Awake, Start and Update,
/// fires due Invokes, follows LoadLevel at the end of the frame, and turns each typed line into a
/// tap or a key press followed by one frame.
/// </summary>
public class Host
{
    public const int FrameMilliseconds = 50;

    static readonly string[] RowEntries = { "FirstRowEntry", "SecondRowEntry", "ThirdRowEntry", "FourthRowEntry", "FifthRowEntry" };

    public Scene scene;
    int frames;
    readonly HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>(), started = new HashSet<MonoBehaviour>();

    /// <summary>Starts a new run in the given level: PlayerPrefs begin empty.</summary>
    public Host(string level)
    {
        PlayerPrefs.DeleteAll();
        Application.levels = Scenes.Levels;
        Application.identifier = "com.example.tictactoe";
        Application.quitRequested = false;
        Time.deltaTime = Time.time = 0;
        Load(level);
    }

    public bool Quit { get { return Application.quitRequested; } }

    /// <summary>Drops the old scene with its pending Invokes and builds the new one.</summary>
    void Load(string level)
    {
        MonoBehaviour.pendingInvokes.Clear();
        Application.requestedLevel = null;
        Application.loadedLevel = Array.IndexOf(Scenes.Levels, level);
        scene = Scenes.Build(level);
        Wake();
    }

    /// <summary>Awake, then Start, for each script whose GameObject is shown and has not had them.</summary>
    void Wake()
    {
        List<MonoBehaviour> shown = scene.scripts.Where(script => script.gameObject.activeInHierarchy).ToList();
        foreach (MonoBehaviour script in shown)
            if (awoken.Add(script)) Send(script, "Awake");
        foreach (MonoBehaviour script in shown)
            if (started.Add(script)) Send(script, "Start");
    }

    static void Send(MonoBehaviour script, string message)
    {
        MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
        method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    void Frame()
    {
        frames++;
        Time.deltaTime = FrameMilliseconds / 1000f;
        Time.time = frames * FrameMilliseconds / 1000f;
        Wake();
        foreach (MonoBehaviour script in scene.scripts.ToList())
            if (script.gameObject.activeInHierarchy && started.Contains(script)) Send(script, "Update");
        var due = MonoBehaviour.pendingInvokes.Where(invoke => invoke.time <= Time.time).OrderBy(invoke => invoke.time).ToList();
        foreach (var invoke in due)
        {
            MonoBehaviour.pendingInvokes.Remove(invoke);
            Send(invoke.target, invoke.methodName);
        }
        Input.keyDown = KeyCode.None;
        if (Application.requestedLevel != null) Load(Application.requestedLevel);
    }

    void Wait(float seconds)
    {
        int count = Math.Max(1, (int)Math.Round(seconds * 1000 / FrameMilliseconds));
        for (int i = 0; i < count; i++) Frame();
    }

    /// <summary>
    /// One user action, then one frame (or, for wait, as many as that time takes); returns the
    /// screen, or one line saying the action is unknown, in which case nothing has changed.
    /// </summary>
    public string Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return "unknown: " + line;
        if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], out float seconds) && seconds > 0)
        {
            Wait(seconds);
            return Screen();
        }
        if (!Act(words)) return "unknown: " + line;
        Frame();
        return Screen();
    }

    bool Act(string[] words)
    {
        if (words[0] == "tap" && words.Length == 2 && int.TryParse(words[1], out int cell))
            return Tap(cell);
        if (words[0] == "type" && words.Length >= 2)
        {
            GameObject field = scene.objects.FirstOrDefault(o => o.name == words[1] && o.activeInHierarchy && o.GetComponent<InputField>() != null);
            if (field == null) return false;
            field.GetComponent<InputField>().text = string.Join(" ", words.Skip(2));
            return true;
        }
        if (words[0] == "key" && words.Length == 2 && Enum.TryParse(words[1], out KeyCode key) && key != KeyCode.None)
        {
            Input.keyDown = key;
            return true;
        }
        return Click(words);
    }

    /// <summary>Like a cell's OnClick: ChangeSprite(cell), then that row's entry with the column.</summary>
    bool Tap(int cell)
    {
        foreach ((MonoBehaviour script, Button[] cells) in scene.boards)
        {
            if (cell < 0 || cell >= cells.Length || !cells[cell].gameObject.activeInHierarchy) continue;
            if (cells[cell].interactable && cells[cell].enabled)
            {
                int size = (int)Math.Sqrt(cells.Length);
                Call(script, "ChangeSprite", cell);
                Call(script, RowEntries[cell / size], cell % size);
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// The shown button whose OnClick's first entry calls that method: calls all its entries in the
    /// order they were added, with the number as the argument of those that take one.
    /// </summary>
    bool Click(string[] words)
    {
        int argument = 0;
        if (words.Length > 2 || words.Length == 2 && !int.TryParse(words[1], out argument)) return false;
        foreach ((Button button, MonoBehaviour target, string method) in scene.clicks)
        {
            if (method != words[0] || !button.gameObject.activeInHierarchy || !First((button, target, method))) continue;
            if (target.GetType().GetMethod(method).GetParameters().Length != words.Length - 1) return false;
            if (button.interactable && button.enabled)
                foreach (var entry in scene.clicks.Where(click => click.button == button))
                {
                    MethodInfo info = entry.target.GetType().GetMethod(entry.method);
                    info.Invoke(entry.target, BindingFlags.DoNotWrapExceptions, null, info.GetParameters().Length == 1 ? new object[] { argument } : null, null);
                }
            return true;
        }
        return false;
    }

    /// <summary>Whether this is the first OnClick entry of its button, the one that names the button.</summary>
    bool First((Button button, MonoBehaviour target, string method) click)
    {
        return scene.clicks.First(other => other.button == click.button) == click;
    }

    static void Call(MonoBehaviour script, string method, int argument)
    {
        script.GetType().GetMethod(method).Invoke(script, BindingFlags.DoNotWrapExceptions, null, new object[] { argument }, null);
    }

    /// <summary>
    /// What a player would see: the scene's name, each shown panel, text, name field, named sprite
    /// and board, the buttons that can be pressed, and the sound.
    /// </summary>
    public string Screen()
    {
        List<string> lines = new List<string> { "== " + scene.name + " ==" };
        List<string> buttons = new List<string>();
        foreach (GameObject root in scene.objects.Where(o => o.parent == null)) Show(root, lines);
        foreach (var click in scene.clicks)
            if (click.button.gameObject.activeInHierarchy && First(click) && !buttons.Contains(click.method)) buttons.Add(click.method);
        if (buttons.Count > 0) lines.Add("buttons: " + string.Join(" ", buttons));
        List<AudioSource> sounds = scene.objects.Select(o => o.GetComponent<AudioSource>()).Where(sound => sound != null).ToList();
        if (sounds.Count > 0)
        {
            string playing = string.Join(" ", sounds.Where(sound => sound.isPlaying).Select(sound => sound.gameObject.name));
            lines.Add("sound: " + (sounds[0].mute ? "muted" : "on") + (playing.Length > 0 ? ", playing " + playing : ""));
        }
        return string.Join(Environment.NewLine, lines);
    }

    /// <summary>A shown object and then, in the order they were made, the shown objects it holds.</summary>
    void Show(GameObject shown, List<string> lines)
    {
        if (!shown.activeSelf) return;
        var board = scene.boards.FirstOrDefault(b => b.cells.Any(cell => cell.gameObject == shown));
        if (board.cells != null)
        {
            if (board.cells[0].gameObject == shown) lines.AddRange(Rows(board.cells));
            return;
        }
        if (scene.panels.Contains(shown)) lines.Add("[" + shown.name + "]");
        if (shown.GetComponent<Text>() != null) lines.Add(shown.name + ": " + shown.GetComponent<Text>().text);
        if (shown.GetComponent<InputField>() != null) lines.Add(shown.name + ": [" + shown.GetComponent<InputField>().text + "]");
        if (shown.GetComponent<Image>()?.sprite != null) lines.Add(shown.name + ": " + shown.GetComponent<Image>().sprite.name);
        foreach (GameObject held in scene.objects.Where(o => o.parent == shown)) Show(held, lines);
    }

    /// <summary>The board as rows of X (Cross), O (Tick) and . (empty); a highlighted cell stands in brackets.</summary>
    static IEnumerable<string> Rows(Button[] cells)
    {
        int size = (int)Math.Sqrt(cells.Length);
        for (int row = 0; row < size; row++)
            yield return string.Concat(cells.Skip(row * size).Take(size).Select(cell =>
            {
                string mark = cell.GetComponent<Image>().sprite?.name switch { "Cross" => "X", "Tick" => "O", _ => "." };
                return cell.GetComponent<Animator>().enabled ? "[" + mark + "]" : " " + mark + " ";
            }));
    }
}
