// A plain stand-in for the Unity engine: only what the game's scripts and example/Player.cs call, so that the game runs without Unity.
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute { }
    public struct Vector3 { public float x, y; }
    public struct Color { public float a; }
    public class Material { }
    public class Renderer { public Material material; }
    public class CanvasGroup { public float alpha = 1; }
    public class AudioClip { public string name; }
    public class Transform { public Vector3 localPosition; }

    // Stands for the speakers: it prints what it plays.
    public class AudioSource
    {
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound " + clip.name);
    }

    public enum TouchPhase { Began, Moved, Stationary }
    public struct Touch { public TouchPhase phase; public Vector3 position; }
    public static class Input { public static Touch[] touches = { }; }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
        public static float Sign(float f) => f < 0 ? -1 : 1;
    }

    public static class Application
    {
        public static event Action quitting;
        public static void Quit() => quitting();
    }

    // Stands for the settings screen: it prints the level it sets.
    public static class QualitySettings
    {
        static int level;
        public static int GetQualityLevel() => level;
        public static void SetQualityLevel(int index) => Console.WriteLine("quality " + (level = index));
    }

    public static class Time
    {
        public static float deltaTime, time;

        // One frame: each behaviour of each active object gets Start once, before its first Update, then Update.
        public static void Frame(float dt)
        {
            deltaTime = dt;
            time += dt;
            foreach (var o in GameObject.all.ToArray())
                if (o.activeSelf)
                    foreach (var b in o.GetComponents<MonoBehaviour>())
                    {
                        if (!b.started)
                            b.Call("Start", null);
                        b.started = true;
                        b.Call("Update", null);
                    }
        }
    }

    public class MonoBehaviour
    {
        public GameObject gameObject;
        internal bool started;
        public Transform transform => gameObject.transform;
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();

        internal void Call(string method, object[] args) =>
            GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(this, args);
    }

    public class GameObject
    {
        // The objects of the scene, in the order they were made.
        public static List<GameObject> all = new();
        readonly List<object> components = new();
        public string name;
        public bool activeSelf = true;
        public Transform transform = new();

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
        }

        /// <summary>
        /// Unlike Unity, whose Find skips inactive objects, this searches every object, active or
        /// not, and returns the first one made with that name.
        /// </summary>
        public static GameObject Find(string name) => all.Find(o => o.name == name);

        public T AddComponent<T>() where T : new()
        {
            var c = new T();
            if (c is MonoBehaviour b)
                b.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// A method that no component has is skipped silently here, whereas Unity's default logs an
        /// error when there is no receiver.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var b in GetComponents<MonoBehaviour>())
                b.Call(methodName, value == null ? null : new[] { value });
        }
    }
}

namespace UnityEngine.UI
{
    public class Image { public Color color; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scenes' builders, filled by the player.
        public static Dictionary<string, Action> scenes = new();

        /// <summary>
        /// The new scene is built at once in this stub, while Unity loads it in the next frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            GameObject.all.Clear();
            scenes[sceneName]();
        }
    }
}
