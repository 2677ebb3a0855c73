// Stand-in for the Unity engine's plain types and services, not Unity itself: vectors, colours,
// time, random numbers, saved preferences, sound, animation and 2D bodies, as the scripts use them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 left => new Vector2(-1, 0);
        public static Vector2 right => new Vector2(1, 0);
        public static Vector2 operator *(Vector2 v, float f) => new Vector2(v.x * f, v.y * f);
        /// <summary>
        /// Exact comparison here, while Unity's == on Vector2 counts vectors as equal when their
        /// difference is shorter than 1e-5.
        /// </summary>
        public static bool operator ==(Vector2 a, Vector2 b) => a.x == b.x && a.y == b.y;
        public static bool operator !=(Vector2 a, Vector2 b) => !(a == b);
        public override bool Equals(object o) => o is Vector2 v && v == this;
        public override int GetHashCode() => (x, y).GetHashCode();
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => $"({x:0.##}, {y:0.##})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0f) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        /// <summary>
        /// Prints only x and y, while Unity's Vector3 also prints z.
        /// </summary>
        public override string ToString() => $"({x:0.##}, {y:0.##})";
    }

    public struct Quaternion { public static Quaternion identity => new Quaternion(); }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red => new Color(1, 0, 0, 1);
        public static Color white => new Color(1, 1, 1, 1);
        public override string ToString() => $"({r}, {g}, {b}, {a})";
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator LayerMask(int v) => new LayerMask { value = v };
    }

    public class SerializeField : Attribute { }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
    }

    public static class Random
    {
        static System.Random r = new System.Random();
        public static int Range(int min, int max) => r.Next(min, max);
    }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public static class Application
    {
        static string ruta = "savedata";
        /// <summary>The saved data folder; the start and the tests may point it elsewhere.</summary>
        public static string persistentDataPath { get => Directory.CreateDirectory(ruta).FullName; set => ruta = value; }
        public static bool quitRequested;
        public static void OpenURL(string url) => Console.WriteLine("open url: " + url);
        public static void Quit() => quitRequested = true;
    }

    /// <summary>Keeps the preferences in one file of the saved data folder.</summary>
    public static class PlayerPrefs
    {
        static string ruta;
        static Dictionary<string, int> datos;
        static Dictionary<string, int> Datos()
        {
            string r = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
            if (r != ruta) { ruta = r; datos = File.Exists(r) ? JsonSerializer.Deserialize<Dictionary<string, int>>(File.ReadAllText(r)) : new Dictionary<string, int>(); }
            return datos;
        }
        public static int GetInt(string key, int defaultValue = 0) => Datos().TryGetValue(key, out int v) ? v : defaultValue;
        public static void SetInt(string key, int value) => Datos()[key] = value;
        public static void Save() => File.WriteAllText(ruta, JsonSerializer.Serialize(Datos()));
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions campos = new JsonSerializerOptions { IncludeFields = true };
        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), campos);
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, campos);
    }

    public static class AudioListener { public static float volume = 1f; }

    public class AudioSource : Behaviour
    {
        public int timesPlayed;
        public void Play() => timesPlayed++;
    }

    public class Animator : Behaviour
    {
        public string state = "";
        public Dictionary<string, object> parameters = new Dictionary<string, object>();
        internal override void Cloned() => parameters = new Dictionary<string, object>(parameters);
        public void Play(string stateName) { if (enabled) state = stateName; }
        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetInteger(string name, int value) => parameters[name] = value;
    }

    public class SpriteRenderer : Behaviour { public Color color = Color.white; }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;
    }

    public class Collider2D : Behaviour
    {
        /// <summary>Whether an object on one of the mask's layers touches this collider.</summary>
        public bool IsTouchingLayers(LayerMask mask) =>
            Engine.Touching.Any(p => (p.a == this && (mask.value & 1 << p.b.gameObject.layer) != 0) || (p.b == this && (mask.value & 1 << p.a.gameObject.layer) != 0));
    }

    public class BoxCollider2D : Collider2D { }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Loads at once, inside the call, while Unity's LoadScene completes on the next frame.
    /// </summary>
    public static class SceneManager { public static void LoadScene(int sceneBuildIndex) => Engine.LoadScene(sceneBuildIndex); }
}
