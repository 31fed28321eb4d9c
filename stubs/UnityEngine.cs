// Stand-in for the Unity engine (UnityEngine): only the members the game's scripts call, plus the
// few hooks through which the example host does the engine's part (loading levels, advancing time,
// firing Invokes, pressing keys, ending the run).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        /// <summary>Hook for the host: the object this one sits in, as Unity's transform parent.</summary>
        public GameObject parent;
        bool active = true;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name) { this.name = name; }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (parent == null || parent.activeInHierarchy); } }

        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
                if (component is T found) return found;
            return null;
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Hook for the host: the calls Invoke asked for, fired by the host once Time.time reaches their time.</summary>
        public static readonly List<(MonoBehaviour target, string methodName, float time)> pendingInvokes =
            new List<(MonoBehaviour, string, float)>();

        public void Invoke(string methodName, float time)
        {
            pendingInvokes.Add((this, methodName, Time.time + time));
        }

        public void CancelInvoke(string methodName)
        {
            pendingInvokes.RemoveAll(invoke => invoke.target == this && invoke.methodName == methodName);
        }
    }

    public class Sprite
    {
        public string name;
    }

    public class AudioClip
    {
        public string name;
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public class Animator : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public bool isPlaying;

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) { return values.TryGetValue(key, out object value) && value is int number ? number : 0; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static string GetString(string key) { return values.TryGetValue(key, out object value) && value is string text ? text : ""; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void DeleteKey(string key) { values.Remove(key); }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class Application
    {
        /// <summary>The app's id, set by the host as Unity's player settings do.</summary>
        public static string identifier;
        /// <summary>Hook for the host: the scenes in build order, which LoadLevel(int) and loadedLevel index.</summary>
        public static string[] levels = new string[0];
        /// <summary>Hook for the host: the level LoadLevel asked for, loaded by the host at the end of the frame.</summary>
        public static string requestedLevel;
        /// <summary>Hook for the host: set by Quit; the host then ends the run.</summary>
        public static bool quitRequested;
        public static int loadedLevel;

        public static void LoadLevel(string name) { requestedLevel = name; }
        public static void LoadLevel(int index) { requestedLevel = levels[index]; }
        public static void Quit() { quitRequested = true; }

        /// <summary>Writes the address on standard output, where a phone would open it.</summary>
        public static void OpenURL(string url) { Console.WriteLine("open " + url); }
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        /// <summary>Hook for the host: the key that went down this frame.</summary>
        public static KeyCode keyDown;

        public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && key == keyDown; }
    }

    public static class Time
    {
        /// <summary>Set by the host each frame: the current frame's length and the game time, in seconds.</summary>
        public static float deltaTime, time;
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Present only so that the namespace exists; the scripts call nothing in it.</summary>
    public static class SceneManager
    {
    }
}
