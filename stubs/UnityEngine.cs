// A plain stand-in for the Unity engine: only the members that src/ and Program.cs call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        /// <summary>
        /// Removes the object at once, whereas Unity destroys it at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj) => GameObject.all.Remove(obj as GameObject);
    }

    public class GameObject : Object
    {
        public static readonly List<GameObject> all = new();
        public string tag;
        public bool activeSelf = true;
        readonly List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            all.Add(this);
        }

        public Transform transform => (Transform)components[0];
        /// <summary>
        /// Only sets the flag: Game still sends Update to the object, which Unity skips for
        /// inactive objects.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake is called here, unlike Unity's AddComponent.
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => (T)(object)components.Find(c => c is T);

        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components.ToArray())
            {
                // Only non-public instance methods are found, so a public Start or Update is never
                // called, unlike Unity.
                var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public bool CompareTag(string tag) => gameObject.tag == tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class ScriptableObject : Object { }

    public class Sprite : Object { }

    public class SpriteRenderer : Component { public Sprite sprite; }

    public class Collider2D : Component { }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 position => new Vector2(transform.position.x, transform.position.y);
        public void MovePosition(Vector2 position) => transform.position = new Vector3(position.x, position.y, transform.position.z);
    }

    public class AudioSource : Component { public void Play() => Console.WriteLine($"{gameObject.name} plays its sound"); }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) => (this.x, this.y) = (x, y);
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
        public override string ToString() => FormattableString.Invariant($"({x:F1}, {y:F1}, {z:F1})");
    }

    public static class Time { public static float fixedDeltaTime = 0.02f; }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public class CreateAssetMenuAttribute : Attribute { public string fileName, menuName; }

    public class SerializeFieldAttribute : Attribute { }

    public static class Input
    {
        public static HashSet<string> held = new(), before = new();
        public static bool GetButton(string buttonName) => held.Contains(buttonName);
        public static bool GetButtonDown(string buttonName) => GetButton(buttonName) && !before.Contains(buttonName);
        public static bool GetKeyDown(string name) => GetButtonDown(name);
        public static float GetAxisRaw(string axisName) => axisName == "Horizontal" ? Axis("right", "left") : Axis("up", "down");
        static float Axis(string positive, string negative) => (GetButton(positive) ? 1 : 0) - (GetButton(negative) ? 1 : 0);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string requested;
        /// <summary>
        /// Only records the name; Game loads the scene after the frame ends.
        /// </summary>
        public static void LoadScene(string sceneName) => requested = sceneName;
    }
}

namespace UnityEngine.UI
{
    public class Image : Component { public Sprite sprite; }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.Component { public string text; }
}
