// Stand-in for the Unity 4 engine: the components, values and services the scripts use, with no
// rendering, physics, sound or animation behind them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
        public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
        /// <summary>
        /// Prints only x and y, with two decimals, unlike Unity, which includes z.
        /// </summary>
        public override string ToString() { return string.Format("({0:0.00}, {1:0.00})", x, y); }
    }

    public struct Quaternion
    {
        /// <summary>
        /// Ignores the angles and returns a default value, unlike Unity, which builds the rotation
        /// they describe.
        /// </summary>
        public static Quaternion Euler(float x, float y, float z) { return new Quaternion(); }
    }

    public struct Bounds
    {
        public Vector3 size;
    }

    /// <summary>A blank placeholder for the art, known by its name.</summary>
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingLayerID;
        /// <summary>
        /// Always a 1 x 1 size, unlike Unity, which gives the world-space bounds of what is drawn.
        /// </summary>
        public Bounds bounds { get { return new Bounds { size = new Vector3(1, 1) }; } }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 position { get { return transform.position; } }
        /// <summary>
        /// Moves the transform at once, unlike Unity, which moves the body during the next physics
        /// step.
        /// </summary>
        public void MovePosition(Vector2 position) { transform.position = position; }
    }

    public class Collider2D : Behaviour { }
    public class Canvas : Behaviour { }
    public class GUIText : Behaviour { public string text = string.Empty; public int fontSize; }
    public class TextMesh : Component { public string text = string.Empty; }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Animator : Behaviour
    {
        /// <summary>The parameters the scripts set, in the order first set.</summary>
        public Dictionary<string, object> values = new Dictionary<string, object>();
        public void SetInteger(string name, int value) { values[name] = value; }
        public void SetBool(string name, bool value) { values[name] = value; }

        internal override Component Copy()
        {
            Animator copy = (Animator)base.Copy();
            copy.values = new Dictionary<string, object>(values);
            return copy;
        }
    }

    /// <summary>Orthographic, size 5, at the origin, on a 480 x 800 screen.</summary>
    public class Camera : Behaviour
    {
        public static readonly Camera main = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            // A fixed mapping: screen point (240, 400) gives (0, 0), and the whole 480 x 800
            // screen spans x from -3 to 3 and y from -5 to 5.
            return new Vector3((position.x / Screen.width - 0.5f) * 6, (position.y / Screen.height - 0.5f) * 10, position.z);
        }
    }

    public static class Screen
    {
        public static int width { get { return 480; } }
        public static int height { get { return 800; } }
    }

    /// <summary>
    /// deltaTime is fixed, unlike Unity, which measures the last frame's real time before scaling
    /// it; at timeScale 0 it is 0.
    /// </summary>
    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>Every frame is 1/60 s of scaled time.</summary>
        public static float deltaTime { get { return timeScale / 60; } }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum KeyCode { Escape }
    public enum RuntimePlatform { Android, IPhonePlayer, WindowsPlayer }

    public struct Touch
    {
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static bool escape;
        public static Touch[] touches { get; internal set; }
        public static Touch GetTouch(int index) { return touches[index]; }
        public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && escape; }

        internal static void Clear()
        {
            touches = new Touch[0];
            escape = false;
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get { return Player.level; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(string name) { Player.nextLevel = name; }
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }

        public static void Quit()
        {
            Console.WriteLine("Quit");
            Player.Quit = true;
        }
    }

    public static class Debug
    {
        /// <summary>
        /// Always false, unlike Unity, which is true in the editor and in development builds, so
        /// DebugHelper.Log writes nothing here.
        /// </summary>
        public static bool isDebugBuild { get { return false; } }
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) { return random.Next(min, max); }
        /// <summary>
        /// Never returns max, unlike Unity's float Range, which can.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }

    public static class SystemInfo
    {
        /// <summary>The same on every start on one machine.</summary>
        public static string deviceUniqueIdentifier
        {
            get { return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(Environment.MachineName))).ToLowerInvariant(); }
        }

        public static string operatingSystem { get { return "Android OS " + Environment.OSVersion.Version; } }
    }

    /// <summary>Whole numbers kept by key, written to playerprefs.txt (or the file PLAYERPREFS names) by
    /// Save and read at first use.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;

        static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt"; } }

        internal static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    if (File.Exists(FilePath))
                        foreach (string[] pair in File.ReadAllLines(FilePath).Select(l => l.Split('\t')))
                            values[pair[0]] = int.Parse(pair[1]);
                }
                return values;
            }
        }

        public static int GetInt(string key) { int value; return Values.TryGetValue(key, out value) ? value : 0; }
        public static void SetInt(string key, int value) { Values[key] = value; }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteAll() { Values.Clear(); }
        public static void Save() { File.WriteAllLines(FilePath, Values.Select(p => p.Key + "\t" + p.Value)); }
    }

    /// <summary>An HTTP GET in the background; text is the body, or the error.</summary>
    public class WWW
    {
        static readonly HttpClient client = new HttpClient();
        readonly Task<string> reply;

        public WWW(string url) { reply = Get(url); }

        static async Task<string> Get(string url)
        {
            try { return await client.GetStringAsync(url); }
            catch (Exception e) { return e.Message; }
        }

        public bool isDone { get { return reply.IsCompleted; } }
        /// <summary>
        /// On failure, text holds the exception message, unlike Unity, which leaves text empty and
        /// sets error.
        /// </summary>
        public string text { get { return reply.IsCompleted ? reply.Result : string.Empty; } }

        /// <summary>Waits for the reply at most one frame's worth of real time.</summary>
        internal bool Wait() { return reply.Wait(17); }
    }

    /// <summary>The phone's Java side: each call prints the class, the method and the arguments; one
    /// that returns an object returns a new one, and a runnable argument is run at once.</summary>
    public class AndroidJavaObject : IDisposable
    {
        readonly string className;

        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        AndroidJavaObject Do(string method, object[] args)
        {
            Console.WriteLine("Java " + className + "." + method + "(" + string.Join(", ", args) + ")");
            foreach (AndroidJavaRunnable runnable in args.OfType<AndroidJavaRunnable>())
                runnable();
            return new AndroidJavaObject(className + "." + method);
        }

        public override string ToString() { return className; }
        public void Dispose() { }
        public void Call(string methodName, params object[] args) { Do(methodName, args); }
        public T Call<T>(string methodName, params object[] args) { return (T)(object)Do(methodName, args); }
        public void CallStatic(string methodName, params object[] args) { Do(methodName, args); }
        public T CallStatic<T>(string methodName, params object[] args) { return (T)(object)Do(methodName, args); }
        public T GetStatic<T>(string fieldName) { return (T)(object)Do(fieldName, new object[0]); }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    public delegate void AndroidJavaRunnable();
}

namespace UnityEngine.UI
{
    public class Text : Behaviour { public string text = string.Empty; }
}
