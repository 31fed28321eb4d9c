using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One loaded scene: its GameObjects in the order they were made, the scripts on them, and what the
/// Inspector would have wired up besides the scripts' fields: which buttons' OnClick call which
/// methods (a button may have several entries, called in the order they were added), and which
/// buttons are the cells of a board.
/// </summary>
public class Scene
{
    public readonly string name;
    public readonly List<GameObject> objects = new List<GameObject>();
    public readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
    public readonly HashSet<GameObject> panels = new HashSet<GameObject>();
    public readonly List<(Button button, MonoBehaviour target, string method)> clicks = new List<(Button, MonoBehaviour, string)>();
    public readonly List<(MonoBehaviour script, Button[] cells)> boards = new List<(MonoBehaviour, Button[])>();

    public Scene(string name) { this.name = name; }

    public GameObject Object(string name, GameObject parent)
    {
        GameObject gameObject = new GameObject(name) { parent = parent };
        objects.Add(gameObject);
        return gameObject;
    }

    public GameObject Panel(string name, GameObject parent, bool shown)
    {
        GameObject panel = Object(name, parent);
        panel.SetActive(shown);
        panels.Add(panel);
        return panel;
    }

    public T Add<T>(GameObject gameObject) where T : Component, new()
    {
        T component = gameObject.AddComponent<T>();
        if (component is MonoBehaviour script) scripts.Add(script);
        return component;
    }

    public T Add<T>(string name, GameObject parent) where T : Component, new()
    {
        return Add<T>(Object(name, parent));
    }

    public Text Text(string name, GameObject parent)
    {
        return Add<Text>(name, parent);
    }

    /// <summary>A button with its Image, whose OnClick calls target's method.</summary>
    public Button Button(string name, GameObject parent, MonoBehaviour target, string method)
    {
        GameObject gameObject = Object(name, parent);
        Add<Image>(gameObject);
        clicks.Add((Add<Button>(gameObject), target, method));
        return gameObject.GetComponent<Button>();
    }

    public T Script<T>() where T : MonoBehaviour
    {
        return scripts.OfType<T>().First();
    }
}
