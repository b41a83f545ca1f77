// Stand-in for the Unity player: holds the open scene and runs the player loop, frame by frame,
// for the example that builds the scenes; taps, touches and Back come from it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Player
    {
        /// <summary>One builder per scene name; Application.LoadLevel runs it.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static bool Quit;
        internal static string level, nextLevel;
        internal static float time;
        internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
        internal static readonly List<Tuple<MonoBehaviour, string, float>> invokes = new List<Tuple<MonoBehaviour, string, float>>();
        internal static readonly List<Tuple<MonoBehaviour, IEnumerator>> coroutines = new List<Tuple<MonoBehaviour, IEnumerator>>();

        /// <summary>The app starts anew in this scene.</summary>
        public static void Start(string scene)
        {
            Objects.Clear();
            invokes.Clear();
            coroutines.Clear();
            destroyQueue.Clear();
            Time.timeScale = 1;
            time = 0;
            Quit = false;
            nextLevel = null;
            Input.Clear();
            Load(scene);
        }

        /// <summary>Builds the scene (its scripts get OnLevelWasLoaded after a LoadLevel) and runs its
        /// first frame, the one a player first sees.</summary>
        static void Load(string scene, bool loaded = false)
        {
            Console.WriteLine("[scene " + scene + "]");
            level = scene;
            Scenes[scene]();
            if (loaded)
                foreach (GameObject g in Live())
                    g.SendMessage("OnLevelWasLoaded");
            Frame();
        }

        static void Starts()
        {
            foreach (GameObject g in Live())
                foreach (MonoBehaviour script in g.components.OfType<MonoBehaviour>().Where(s => !s.started).ToList())
                {
                    script.started = true;
                    IEnumerator routine = script.Call("Start") as IEnumerator;
                    if (routine != null)
                        script.StartCoroutine(routine);
                }
        }

        internal static IEnumerable<GameObject> Live()
        {
            return Objects.Where(g => g.activeSelf && !g.destroyed).ToList();
        }

        /// <summary>The first active object of that name, or null.</summary>
        public static GameObject Find(string name)
        {
            return Live().FirstOrDefault(g => g.name == name);
        }

        public static void Tap(GameObject target)
        {
            target.SendMessage("OnMouseDown");
            target.SendMessage("OnMouseUp");
            Touch();
        }

        public static void Touch()
        {
            Input.touches = new[] { new Touch { phase = TouchPhase.Began } };
            Frame();
        }

        public static void Back()
        {
            Input.escape = true;
            Frame();
        }

        static void Each(string message)
        {
            foreach (GameObject g in Live())
                foreach (MonoBehaviour script in g.components.OfType<MonoBehaviour>().ToList())
                    if (script.enabled && g.activeSelf && !g.destroyed)
                        script.Call(message);
        }

        static bool Alive(MonoBehaviour owner)
        {
            return !owner.gameObject.destroyed && !destroyQueue.Contains(owner.gameObject);
        }

        /// <summary>Runs a coroutine to its next yield; a WWW holds it until the reply is in.</summary>
        internal static bool Step(IEnumerator routine)
        {
            WWW www = routine.Current as WWW;
            return www != null && !www.Wait() || routine.MoveNext();
        }

        public static void Frame()
        {
            time += Time.deltaTime;
            Starts();
            // FixedUpdate runs once a frame here, while Unity runs it zero or more times a frame
            // on its fixed timestep.
            Each("FixedUpdate");
            Each("Update");
            foreach (var invoke in invokes.Where(i => i.Item3 <= time + 0.0001f).ToList())
            {
                invokes.Remove(invoke);
                if (Alive(invoke.Item1))
                    invoke.Item1.Call(invoke.Item2);
            }
            foreach (var coroutine in coroutines.ToList())
                if (!Alive(coroutine.Item1) || !Step(coroutine.Item2))
                    coroutines.Remove(coroutine);
            Each("LateUpdate");
            foreach (GameObject g in Live())
            {
                Renderer renderer = g.renderer;
                float y = g.transform.position.y;
                // Visibility here is a fixed y band from -5 to 5, not, as in Unity, whether a
                // camera renders the object.
                bool visible = renderer != null && renderer.enabled && y >= -5 && y <= 5;
                if (visible != g.visible)
                {
                    g.visible = visible;
                    g.SendMessage(visible ? "OnBecameVisible" : "OnBecameInvisible");
                }
            }
            // OnGUI is called once a frame here, while Unity calls it once per GUI event, several
            // times a frame.
            Each("OnGUI");
            Input.Clear();
            foreach (GameObject g in destroyQueue.Distinct().ToList())
                Kill(g);
            destroyQueue.Clear();
            if (nextLevel != null)
            {
                foreach (GameObject g in Objects.ToList())
                    Kill(g);
                invokes.Clear();
                coroutines.Clear();
                string scene = nextLevel;
                nextLevel = null;
                Load(scene, true);
            }
        }

        static void Kill(GameObject g)
        {
            g.SendMessage("OnDestroy");
            g.destroyed = true;
            Objects.Remove(g);
        }
    }
}
