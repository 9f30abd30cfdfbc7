// Plain stand-in for the Unity engine (namespace UnityEngine), which cannot be had here: only the
// types and members that the scripts in src/ call. Nothing is rendered; Engine (Engine.cs) runs the
// frames, records the GUI calls and writes to its output what the engine would do outside itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(routine);

        public void StartCoroutine_Auto(IEnumerator routine) => Engine.StartCoroutine(routine);

        public static void print(object message) => Debug.Log(message);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        internal bool active = true;

        internal GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
        }

        public Transform transform { get; }

        public string tag { get; set; } = "Untagged";

        public void SetActive(bool value) => active = value;

        /// <summary>
        /// Any tag string is accepted here and an unknown one just gives null. Unity throws for a
        /// tag that is not defined in the project.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.objects.Find(o => o.active && o.tag == tag);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.FindAll(o => o.active && o.tag == tag).ToArray();
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }

        public Quaternion rotation { get; set; } = Quaternion.Euler(0f, 0f, 0f);

        /// <summary>Turns by the Euler angles in degrees, about the object's own axes.</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = Quaternion.Multiply(rotation, Quaternion.Euler(xAngle, yAngle, zAngle));
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
            return (float) Math.Sqrt((dx * dx) + (dy * dy) + (dz * dz));
        }
    }

    public struct Quaternion
    {
        internal float x, y, z, w;

        Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        /// <summary>Rotation by z degrees about Z, then x about X, then y about Y, as the engine does.</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return Multiply(Multiply(Axis(0f, y, 0f), Axis(x, 0f, 0f)), Axis(0f, 0f, z));
        }

        static Quaternion Axis(float x, float y, float z)
        {
            double half = (x + y + z) * Math.PI / 360.0;
            float s = (float) Math.Sin(half);
            return new Quaternion(x != 0f ? s : 0f, y != 0f ? s : 0f, z != 0f ? s : 0f, (float) Math.Cos(half));
        }

        internal static Quaternion Multiply(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                (a.w * b.x) + (a.x * b.w) + (a.y * b.z) - (a.z * b.y),
                (a.w * b.y) - (a.x * b.z) + (a.y * b.w) + (a.z * b.x),
                (a.w * b.z) + (a.x * b.y) - (a.y * b.x) + (a.z * b.w),
                (a.w * b.w) - (a.x * b.x) - (a.y * b.y) - (a.z * b.z));
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
        internal Texture2D()
        {
        }
    }

    public class GUIContent
    {
        internal readonly string text;

        /// <summary>
        /// The tooltip argument is dropped in this stub, while Unity's GUIContent keeps it in its
        /// tooltip field.
        /// </summary>
        public GUIContent(string text, string tooltip)
        {
            this.text = text;
        }
    }

    public static class GUI
    {
        /// <summary>
        /// Setting depth changes nothing in this stub. In Unity it sets the order in which GUI
        /// behaviours are drawn.
        /// </summary>
        public static int depth { get; set; }

        public static bool Button(Rect position, string text) => Engine.Draw("Button", position, text, null);

        public static bool Button(Rect position, Texture image) => Engine.Draw("Button", position, null, image);

        public static void Box(Rect position, GUIContent content) => Engine.Draw("Box", position, content.text, null);

        public static void Label(Rect position, Texture image) => Engine.Draw("Label", position, null, image);

        public static void DrawTexture(Rect position, Texture image) => Engine.Draw("DrawTexture", position, null, image);
    }

    public static class Screen
    {
        public static int width { get; internal set; }

        public static int height { get; internal set; }

        public static bool showCursor { get; set; } = true;
    }

    public static class Input
    {
        /// <summary>In pixels from the bottom left of the screen.</summary>
        public static Vector3 mousePosition { get; internal set; }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>From min up to, but not including, max.</summary>
        public static int Range(int min, int max) => generator.Next(min, max);
    }

    public static class Resources
    {
        /// <summary>A texture named after the file when Resources/&lt;path&gt;.png lies beside the program, else null.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
            // The type argument is ignored: any found file gives a Texture2D, whereas Unity
            // returns an asset of the asked type.
            return File.Exists(file) ? new Texture2D { name = Path.GetFileName(path) } : null;
        }
    }

    public static class Application
    {
        public static AsyncOperation LoadLevelAsync(string name) => Engine.RequestLoad(name);

        /// <summary>
        /// Unity runs the script in the hosting web page; this stub only writes it to Engine.Out.
        /// </summary>
        public static void ExternalEval(string script) => Engine.Write("Application.ExternalEval: " + script);

        /// <summary>
        /// Nothing is opened here; Unity opens the link in a browser.
        /// </summary>
        public static void OpenURL(string url) => Engine.Write("Application.OpenURL: " + url);

        public static void Quit()
        {
            // Unity closes the player; here the request is only written and flagged for the host
            // loop.
            Engine.Write("Application.Quit");
            Engine.QuitRequested = true;
        }
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }

        public float progress { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Write(message == null ? "Null" : message.ToString());
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        /// <summary>The stored string, or "" for a missing key.</summary>
        public static string GetString(string key) => values.TryGetValue(key, out object value) && value is string text ? text : "";

        public static void SetString(string key, string value) => values[key] = value;

        public static void SetInt(string key, int value) => values[key] = value;

        internal static void Clear() => values.Clear();
    }
}
