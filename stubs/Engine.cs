// The engine stand-in's own frame loop (not part of the real engine's surface): the host program
// registers what each scene holds, boots one, feeds clicks and the mouse, and runs frames. Each
// frame: Start once before a script's first Update, Update, coroutines, OnMouseOver / OnMouseExit /
// OnMouseDown for the object under the mouse, then OnGUI; a scene load completes at the end of
// the frame after the one that asked for it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>One GUI call of the last OnGUI pass: its kind, rect, and text or texture name.</summary>
        public sealed record GuiCall(string Kind, Rect Rect, string Text, string Texture);

        sealed class Routine
        {
            public IEnumerator body;
            public int frame;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<Routine> routines = new List<Routine>();
        static int frame;
        static (float x, float y)? click;
        static GameObject hovered, lastHovered;
        static bool mouseDown;
        static string loadingScene;
        static AsyncOperation loadingOperation;
        static int loadingFrame;

        /// <summary>Where the engine's messages, links, quits and scene loads are written.</summary>
        public static TextWriter Out = Console.Out;

        /// <summary>Seconds that each frame lasts, given to the scripts as Time.deltaTime.</summary>
        public static float FrameTime = 0.1f;

        public static bool QuitRequested;

        public static string Scene { get; private set; }

        public static IReadOnlyList<GameObject> Objects => objects;

        public static readonly List<GuiCall> Drawn = new List<GuiCall>();

        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        /// <summary>A fresh start on a screen of the given size: no stored prefs, then the scene is built.</summary>
        public static void Boot(string scene, int width, int height)
        {
            Screen.width = width;
            Screen.height = height;
            Screen.showCursor = true;
            Input.mousePosition = new Vector3(0f, 0f, 0f);
            PlayerPrefs.Clear();
            QuitRequested = false;
            click = null;
            mouseDown = false;
            loadingScene = null;
            Build(scene);
        }

        /// <summary>Adds an object to the scene being built, with its scripts in drawing order.</summary>
        public static GameObject Create(string name, string tag, params MonoBehaviour[] scripts)
        {
            GameObject created = new GameObject(name);
            created.tag = tag ?? created.tag;
            foreach (MonoBehaviour script in scripts)
            {
                script.gameObject = created;
                created.scripts.Add(script);
            }
            objects.Add(created);
            return created;
        }

        public static GameObject Find(string name) => objects.Find(o => o.name == name);

        public static bool IsActive(GameObject target) => target.active;

        /// <summary>The rotation about Y, in degrees from 0 to 360.</summary>
        public static float AngleY(Transform target)
        {
            Quaternion q = target.rotation;
            double angle = Math.Atan2(2.0 * ((q.x * q.z) + (q.w * q.y)), 1.0 - (2.0 * ((q.x * q.x) + (q.y * q.y)))) * 180.0 / Math.PI;
            return (float) (angle < 0 ? angle + 360.0 : angle);
        }

        /// <summary>A GUI click for the next frame, in pixels from the top left; the mouse moves there.</summary>
        public static void Click(float x, float y)
        {
            click = (x, y);
            Input.mousePosition = new Vector3(x, Screen.height - y, 0f);
        }

        /// <summary>Puts the mouse over a scene object, or over none when null.</summary>
        public static void PointAt(GameObject target) => hovered = target;

        public static void ClickObject(GameObject target)
        {
            hovered = target;
            mouseDown = true;
        }

        public static void Frame()
        {
            frame++;
            Time.deltaTime = FrameTime;
            List<MonoBehaviour> scripts = ActiveScripts();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            scripts.ForEach(s => Send(s, "Update"));
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.frame < frame && !(routine.body.Current is AsyncOperation { isDone: false }) && !Advance(routine))
                {
                    routines.Remove(routine);
                }
            }
            if (lastHovered != null && lastHovered != hovered)
            {
                SendAll(lastHovered, "OnMouseExit");
            }
            lastHovered = hovered;
            if (hovered != null && hovered.active)
            {
                SendAll(hovered, "OnMouseOver");
                if (mouseDown)
                {
                    SendAll(hovered, "OnMouseDown");
                }
            }
            mouseDown = false;
            Drawn.Clear();
            ActiveScripts().ForEach(s => Send(s, "OnGUI"));
            click = null;
            if (loadingScene != null && loadingFrame < frame)
            {
                string scene = loadingScene;
                loadingScene = null;
                loadingOperation.progress = 1f;
                loadingOperation.isDone = true;
                Build(scene);
                Write("Scene loaded: " + scene);
            }
        }

        internal static void Write(string line) => Out.WriteLine(line);

        internal static void StartCoroutine(IEnumerator body)
        {
            Routine routine = new Routine { body = body };
            if (Advance(routine))
            {
                routines.Add(routine);
            }
        }

        internal static AsyncOperation RequestLoad(string scene)
        {
            loadingScene = scene;
            loadingFrame = frame;
            return loadingOperation = new AsyncOperation();
        }

        /// <summary>Records a GUI call; a button whose rect holds the frame's click uses it up and gives true.</summary>
        internal static bool Draw(string kind, Rect rect, string text, Texture image)
        {
            Drawn.Add(new GuiCall(kind, rect, text, image?.name));
            if (kind != "Button" || !(click is (float x, float y)) || x < rect.x || y < rect.y || x >= rect.x + rect.width || y >= rect.y + rect.height)
            {
                return false;
            }
            click = null;
            return true;
        }

        static void Build(string scene)
        {
            objects.Clear();
            routines.Clear();
            hovered = lastHovered = null;
            Scene = scene;
            scenes[scene]();
        }

        static bool Advance(Routine routine)
        {
            routine.frame = frame;
            return routine.body.MoveNext();
        }

        static List<MonoBehaviour> ActiveScripts() => objects.Where(o => o.active).SelectMany(o => o.scripts).ToList();

        static void SendAll(GameObject target, string message) => target.scripts.ForEach(s => Send(s, message));

        /// <summary>Calls the message method by name, public or not, as the engine does.</summary>
        static void Send(MonoBehaviour script, string message)
        {
            script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(script, null);
        }
    }
}
