// Plain stand-in for the Unity engine and Unity Ads: nothing is drawn, played or shown.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        bool gone;
        internal bool kept;
        public static implicit operator bool(Object o) => o is { gone: false };
        /// <summary>
        /// Acts at once and leaves the component flags untouched, unlike Unity, which destroys
        /// after the current update loop and takes the components along.
        /// </summary>
        public static void DestroyObject(Object o) { o.gone = true; GameObject.live.Remove(o as GameObject); }
        /// <summary>
        /// Flags only the object passed, so passing a component leaves its GameObject to be
        /// destroyed by LoadScene; Unity keeps that whole GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object o) => o.kept = true;
    }

    public class GameObject : Object
    {
        public static List<GameObject> live = new();
        internal List<Component> components = new();
        public Transform transform;
        public bool activeSelf = true;
        public GameObject() { transform = AddComponent<Transform>(); live.Add(this); }
        public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
        public void SetActive(bool value) => activeSelf = value;
        public void SendMessage(string methodName)
        {
            foreach (var c in components.ToArray()) c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public Component GetComponent(System.Type type) => gameObject.components.Find(type.IsInstanceOfType);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
    }

    public class MonoBehaviour : Component { }
    public class Camera : Component { public RenderTexture targetTexture; }
    public class AudioSource : Component { public float volume = 1; }
    public class Transform : Component { public Vector3 position; public Vector3 localPosition { get => position; set => position = value; } }

    public class RenderTexture : Object
    {
        public int width, height, antiAliasing;
        public bool useMipMap;
        public FilterMode filterMode; public TextureWrapMode wrapMode;
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
    }
    public enum FilterMode { Bilinear }
    public enum TextureWrapMode { Clamp }
    public struct Color { public float r, g, b, a; public static Color white => new() { r = 1, g = 1, b = 1, a = 1 }; }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
        public static float Distance(Vector3 a, Vector3 b) => (float)System.Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float t = maxDistanceDelta / Distance(current, target);
            return t < 1 ? current * (1 - t) + target * t : target;
        }
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public static class Random
    {
        static System.Random random = new();
        static float Next() => (float)(random.NextDouble() * 2 - 1);
        public static Vector3 insideUnitSphere { get { Vector3 v; do v = new(Next(), Next(), Next()); while (Vector3.Distance(v, default) > 1); return v; } }
    }

    public static class Time { public static float deltaTime; }
    public static class Screen { public static int width, height; }
    public static class Mathf { public static int RoundToInt(float f) => (int)System.Math.Round(f); }
}

namespace UnityEngine.UI { public class RawImage : Component { public Color color; public RenderTexture texture; } }

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene;
        /// <summary>
        /// Acts at once and builds nothing for the named scene, unlike Unity, which finishes
        /// loading in the next frame.
        /// </summary>
        public static void LoadScene(string sceneName) { GameObject.live.FindAll(g => !g.kept).ForEach(Object.DestroyObject); loadedScene = sceneName; }
    }
}

namespace UnityEngine.Advertisements { }
