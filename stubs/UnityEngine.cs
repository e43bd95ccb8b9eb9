// A plain stand-in of Unity's engine for running the game's scripts here; it is not Unity.
// It holds only the members that the scripts call; what Unity itself does around them is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static T[] FindObjectsOfType<T>() where T : Component =>
            Host.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        internal bool activeInHierarchy =>
            activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject()
        {
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Host.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            // Unlike Unity, becoming active wakes only this object's behaviours, not its
            // children's, and sends no OnEnable.
            if (activeInHierarchy) Host.Awake(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (activeInHierarchy) Host.Awake(this);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        // Its own object first, then the children.
        public T GetComponentInChildren<T>() where T : Component =>
            GetComponent<T>() ?? transform.children.Select(c => c.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        internal Transform parent;

        public Vector3 position { get; set; }

        /// <summary>
        /// Unlike Unity, the old parent keeps this child, a null parent throws, and a child's
        /// position does not follow its parent.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            parent = newParent;
            newParent.children.Add(this);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => Host.invokes.Add((this, methodName, Host.time + time));

        public void StartCoroutine(IEnumerator routine) => Host.Resume(this, routine);

        // Unity calls a script's messages by name, private ones too.
        internal void Call(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>
    /// == compares exactly here; Unity's Vector3 == also treats nearly equal vectors as equal.
    /// </summary>
    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 zero => new Vector3(0f, 0f, 0f);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public static class Vector2
    {
        // Only x and y count.
        public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
    }

    public record struct Color(float r, float g, float b, float a = 1f)
    {
        public static Color red => new Color(1f, 0f, 0f);
        public static Color white => new Color(1f, 1f, 1f);
    }

    // A blank placeholder: the game's art is not here.
    public class Sprite : Object
    {
    }

    // An orthographic camera 10 world units high on a 1920 x 1080 pixel screen.
    public class Camera : Component
    {
        const float orthographicSize = 5f, pixelWidth = 1920f, pixelHeight = 1080f;

        /// <summary>
        /// This is the first active Camera found; Unity picks the camera tagged MainCamera.
        /// </summary>
        public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unitsPerPixel = 2f * orthographicSize / pixelHeight;
            return transform.position + new Vector3((position.x - pixelWidth / 2f) * unitsPerPixel,
                (position.y - pixelHeight / 2f) * unitsPerPixel, position.z);
        }
    }

    public static class Input
    {
        internal static bool leftButtonDown;

        public static Vector3 mousePosition { get; internal set; }

        /// <summary>
        /// Unlike Unity, only button 0 can ever read as pressed here.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && leftButtonDown;
    }

    public static class Application
    {
        public static void Quit() => Host.QuitAsked = true;
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class TextAreaAttribute : Attribute
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Host.LoadedScene = sceneName;
    }
}
