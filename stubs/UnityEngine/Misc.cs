// Stand-in for the rest of the Unity API the scripts call: Time, Input, KeyCode, PlayerPrefs (persisted to a file),
// Application, Debug, Random, Camera, and audio, animation, particles and renderers that only keep their state.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get { return Engine.FrameTime; } }
        public static float time { get { return (float)Engine.time; } }
    }

    public enum KeyCode
    {
        None, Backspace, Tab, Return, Escape, Space,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow, DownArrow, RightArrow, LeftArrow, Mouse0, Mouse1, Mouse2
    }

    /// <summary>Keys and mouse buttons are set by the host for one frame; each is also "down" in that frame.</summary>
    public static class Input
    {
        public static bool GetKey(KeyCode key) { return Engine.keys.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return Engine.keys.Contains(key); }
        public static Vector3 mousePosition { get { return Engine.mouse; } }
    }

    /// <summary>Kept in memory and written to a file on Save (and on quit), read back at the next run.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string path = Path.Combine(Path.GetTempPath(), "unity-playerprefs.txt");

        /// <summary>Where the prefs are kept; the host and the tests may point it elsewhere.</summary>
        public static string FilePath
        {
            get { return path; }
            set { path = value; values = null; }
        }

        static Dictionary<string, object> Values()
        {
            if (values != null) return values;
            values = new Dictionary<string, object>();
            if (File.Exists(path))
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] parts = line.Split('\t');
                    if (parts.Length < 3) continue;
                    string value = Uri.UnescapeDataString(parts[2]);
                    values[Uri.UnescapeDataString(parts[0])] = parts[1] == "i" ? (object)int.Parse(value) : value;
                }
            return values;
        }

        public static int GetInt(string key, int defaultValue = 0) { return Values().TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return Values().TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static void SetInt(string key, int value) { Values()[key] = value; }
        public static void SetString(string key, string value) { Values()[key] = value; }

        public static void DeleteAll()
        {
            values = new Dictionary<string, object>();
            if (File.Exists(path)) File.Delete(path);
        }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> kv in Values())
                lines.Add(Uri.EscapeDataString(kv.Key) + "\t" + (kv.Value is int ? "i" : "s") + "\t" + Uri.EscapeDataString(kv.Value.ToString()));
            File.WriteAllLines(path, lines);
        }
    }

    public static class Application
    {
        /// <summary>The Assets folder, as in the Unity editor; the host sets it.</summary>
        public static string dataPath = Path.Combine(Directory.GetCurrentDirectory(), "Assets");

        public static void Quit()
        {
            Engine.Broadcast("OnApplicationQuit");
            PlayerPrefs.Save();
            Engine.QuitRequested = true;
        }
    }

    public static class Debug
    {
        public static Action<string> Output = Console.WriteLine;
        public static void Log(object message) { Output(message == null ? "Null" : message.ToString()); }
        public static void LogError(object message) { Output("Error: " + message); }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();
        public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
        /// <summary>
        /// NextDouble stays below 1, so this never returns max, while Unity's float Range can
        /// return max.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
    }

    public class Camera : Behaviour
    {
        /// <summary>The active camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject g in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera c = g.GetComponent<Camera>();
                    if (c != null && c.enabled) return c;
                }
                return null;
            }
        }

        /// <summary>Orthographic, one screen unit per world unit, looking along +z.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(new Vector3(position.x, position.y, transform.position.z), Vector3.forward);
        }
    }

    public class AudioClip : Object
    {
        public float length = 1f;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool playOnAwake = true;
        double startedAt = -1;

        public bool isPlaying
        {
            // Playback is only a timer on the host clock and makes no sound: isPlaying holds from
            // Play until clip.length seconds later, or until Stop when clip is null, and a new
            // AudioClip lasts 1 second.
            get { return startedAt >= 0 && (clip == null || Engine.time - startedAt < clip.length); }
        }

        public void Play() { startedAt = Engine.time; }
        public void Stop() { startedAt = -1; }
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// SetTrigger here only appends the name to this list, which Unity's Animator does not
        /// have, so no animation state changes and tests read the list to see which triggers fired.
        /// </summary>
        public readonly List<string> triggers = new List<string>();
        public void SetTrigger(string name) { triggers.Add(name); }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class Sprite : Object { }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1f;
        public bool interactable = true;
        public bool blocksRaycasts = true;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>At the end of the frame every scene object is destroyed and the host builds the named scene.</summary>
        public static void LoadScene(string sceneName) { Engine.pendingScene = sceneName; }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }

    public class InputField : MonoBehaviour
    {
        string value = "";
        /// <summary>A property as in Unity, so the host can type with `press SaveInput set_text name`.</summary>
        public string text { get { return value; } set { this.value = value; } }
    }

    public class Dropdown : MonoBehaviour
    {
        public class OptionData
        {
            public string text;
            public OptionData(string text) { this.text = text; }
        }

        public List<OptionData> options = new List<OptionData>();
        /// <summary>Shows the chosen option.</summary>
        public Text captionText;
        int chosen;

        public int value
        {
            get { return chosen; }
            // No onValueChanged event exists here, so setting value notifies nothing, while
            // Unity's Dropdown invokes onValueChanged when the value changes.
            set { chosen = Math.Max(0, Math.Min(value, options.Count - 1)); RefreshShownValue(); }
        }

        public void ClearOptions() { options.Clear(); value = 0; }
        public void AddOptions(List<OptionData> newOptions) { options.AddRange(newOptions); RefreshShownValue(); }

        public void RefreshShownValue()
        {
            if (captionText != null) captionText.text = options.Count > 0 ? options[chosen].text : "";
        }
    }
}
