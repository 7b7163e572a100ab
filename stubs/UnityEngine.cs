// Stand-in for the Unity engine: only what the Pong scripts and the example host use.
using System;
using static System.Reflection.BindingFlags;

namespace UnityEngine
{
    public class SerializeField : Attribute { }
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }
    public class GameObject
    {
        public string name;
        public bool activeSelf { get; private set; } = true;
        public void SetActive(bool value) => activeSelf = value;
    }
    public class Transform { public Vector3 position; }
    public class MonoBehaviour
    {
        public Transform transform = new();
        public static void print(object message) => Console.WriteLine(message);
        // Calls the script's own method of that name, as the engine does.
        public void SendMessage(string methodName, object value = null) =>
            GetType().GetMethod(methodName, Instance | Public | NonPublic)?.Invoke(this, value == null ? null : new[] { value });
    }
    public class Collider2D { public GameObject gameObject; }
    public class Rigidbody2D { public Vector2 linearVelocity; }
    public static class Random
    {
        private static readonly System.Random source = new();
        public static float value => source.NextSingle();
        /// <summary>
        /// NextSingle never returns 1, so max is never reached in this stub, whereas Unity's float
        /// Range can return max.
        /// </summary>
        public static float Range(float min, float max) => min + (max - min) * value;
    }
    public class AudioClip { public string name; }
    // The console stands in for the speaker.
    public class AudioSource
    {
        public AudioClip clip;
        public void Play() => Console.WriteLine("play " + clip.name);
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("play one shot " + clip.name);
    }
}

namespace UnityEngine.UI
{
    public class Text { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }
    public static class SceneManager
    {
        private static Scene active;
        public static event Action<Scene> sceneLoaded;
        public static Scene GetActiveScene() => active;
        public static void LoadScene(string sceneName)
        {
            // Unity finishes a load on a later frame, but this stub raises sceneLoaded at once,
            // inside the call, and passes no load mode.
            active = new Scene { name = sceneName };
            sceneLoaded?.Invoke(active);
        }
    }
}

namespace UnityEngine.InputSystem
{
    public class InputAction
    {
        public Vector2 value;
        public T ReadValue<T>() => (T)(object)value;
    }
    public class InputActionReference { public InputAction action = new(); }
}
