// Stand-in for the Unity engine, which no registry serves: only the members that the game's
// scripts call, and the engine's small loop (Start, FixedUpdate, Update, trigger messages and
// coroutines on a simulated clock), which the program drives through Engine.Touch and Engine.Run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static void Destroy(GameObject obj)
        {
            // Only queues the object for the end of the step, where Engine.Run deactivates it and
            // leaves it in the scene. Unity removes a destroyed object, which then compares equal
            // to null.
            Engine.destroyed.Add(obj);
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        /// <summary>
        /// Starts as null and takes any string, where Unity starts at "Untagged" and throws on a
        /// tag that is not defined.
        /// </summary>
        public string tag;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; } = new Transform();

        public GameObject(string name)
        {
            this.name = name;
            Engine.scene.Add(this);
        }

        /// <summary>
        /// Only sets the flag, while Unity also sends OnEnable or OnDisable to the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public string tag => gameObject.tag;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class Collider2D : Component
    {
    }

    public class SpriteRenderer : Component
    {
        /// <summary>
        /// Starts as all zeros in this stub, while Unity starts a sprite renderer's color as white.
        /// </summary>
        public Color color;
    }

    public class AudioClip : Object
    {
    }

    public struct Vector3
    {
        public float x, y, z;

        public override string ToString()
        {
            return FormattableString.Invariant($"({x}, {y}, {z})");
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color green => new Color(0f, 1f, 0f, 1f);
        public static Color red => new Color(1f, 0f, 0f, 1f);

        public static Color Lerp(Color a, Color b, float t)
        {
            return new Color(Mathf.Lerp(a.r, b.r, t), Mathf.Lerp(a.g, b.g, t), Mathf.Lerp(a.b, b.b, t), Mathf.Lerp(a.a, b.a, t));
        }

        public override string ToString()
        {
            return FormattableString.Invariant($"RGBA({r:F2}, {g:F2}, {b:F2}, {a:F2})");
        }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }

        public static int Clamp(int value, int min, int max)
        {
            return Math.Clamp(value, min, max);
        }
    }

    // Keeps its ints as key=value lines in a text file beside the program, so they outlive a run.
    public static class PlayerPrefs
    {
        static string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

        static Dictionary<string, int> Load()
        {
            return File.Exists(file) ? File.ReadLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1])) : new Dictionary<string, int>();
        }

        public static int GetInt(string key)
        {
            Load().TryGetValue(key, out int value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> prefs = Load();
            prefs[key] = value;
            File.WriteAllLines(file, prefs.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // Stands in for the sound device: prints one line for each clip played.
    public class AudioSource
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            Console.WriteLine(FormattableString.Invariant($"sound {clip.name} at {position} volume {volume}"));
        }
    }

    // The engine's loop on a clock of 0.02 s steps: Start once, then FixedUpdate and Update each
    // step, coroutines resumed when their wait is over, and destroyed objects gone at the step's end.
    public static class Engine
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal static List<GameObject> destroyed = new List<GameObject>();
        static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static List<(MonoBehaviour owner, IEnumerator routine, double wakeAt)> routines = new List<(MonoBehaviour, IEnumerator, double)>();
        static double time;

        public static void Touch(GameObject a, GameObject b)
        {
            StartNew();
            // Sends the message whatever colliders the objects have, where Unity needs a trigger
            // collider and a Rigidbody2D on one side.
            foreach (MonoBehaviour script in Scripts(a, b))
            {
                Send(script, "OnTriggerEnter2D", (script.gameObject == a ? b : a).GetComponent<Collider2D>());
            }
        }

        public static void Run(float seconds)
        {
            for (int step = 0; step < Math.Round(seconds / 0.02f); step++)
            {
                time += 0.02;
                StartNew();
                foreach (MonoBehaviour script in Scripts(scene.ToArray()))
                {
                    Send(script, "FixedUpdate");
                }
                foreach (MonoBehaviour script in Scripts(scene.ToArray()))
                {
                    Send(script, "Update");
                }
                foreach (var waiting in routines.Where(waiting => waiting.wakeAt <= time + 0.0001).ToList())
                {
                    routines.Remove(waiting);
                    if (waiting.owner.gameObject.activeSelf)
                    {
                        Continue(waiting.owner, waiting.routine);
                    }
                }
                destroyed.ForEach(gone => gone.SetActive(false));
                destroyed.Clear();
            }
        }

        static void StartNew()
        {
            foreach (MonoBehaviour script in Scripts(scene.ToArray()))
            {
                if (script.gameObject.activeSelf && started.Add(script))
                {
                    Send(script, "Start");
                }
            }
        }

        static List<MonoBehaviour> Scripts(params GameObject[] objects)
        {
            return objects.SelectMany(obj => obj.components.OfType<MonoBehaviour>()).ToList();
        }

        // Finds the message by name, as Unity does, and runs a returned IEnumerator as a coroutine.
        static void Send(MonoBehaviour script, string message, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (script.gameObject.activeSelf && method != null && method.Invoke(script, args) is IEnumerator routine)
            {
                Continue(script, routine);
            }
        }

        static void Continue(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public float fillAmount = 1f;
        /// <summary>
        /// Starts as all zeros here, while Unity's Image starts white.
        /// </summary>
        public Color color;
    }

    public class Text : Component
    {
        public string text;
    }
}
