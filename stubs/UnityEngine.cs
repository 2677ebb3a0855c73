// Stand-in for the Unity engine, not Unity itself: the objects, components and frame loop that the
// game's scripts and the start call, as plainly as they need. Nothing is drawn; bodies move only by
// their velocity, and objects touch only when the start says so.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        public static implicit operator bool(Object o) => o != null && !o.Destroyed;
        internal virtual bool Destroyed => false;
        internal object Copy() => MemberwiseClone();

        public static GameObject Instantiate(GameObject original) => Engine.Clone(original, original.transform.localPosition);
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => Engine.Clone(original, position);
        /// <summary>
        /// A component passed here becomes a null target, which EndOfFrame skips, so only
        /// GameObjects are ever destroyed. Unity's Destroy also removes a single component.
        /// </summary>
        public static void Destroy(Object obj, float t = 0f) => Engine.Destroys.Add((obj as GameObject, t));
        /// <summary>
        /// Casts to GameObject, so passing a component throws InvalidCastException. Unity instead
        /// keeps the component's whole object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
        public static T FindObjectOfType<T>() => Engine.Objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public bool activeSelf = true;
        public readonly Transform transform;
        public readonly List<Component> components = new List<Component>();
        internal bool kept, destroyed;
        internal override bool Destroyed => destroyed;

        public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); Engine.Objects.Add(this); }
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        /// <summary>
        /// Sends no OnEnable or OnDisable, which Unity sends when an object is activated or
        /// deactivated.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; if (value) Engine.Awaken(this); }
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type) { var c = (Component)Activator.CreateInstance(type); c.gameObject = this; components.Add(c); return c; }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T GetComponentInChildren<T>() => Engine.Family(this).Where(g => g.activeInHierarchy).Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
        public bool CompareTag(string t) => tag == t;
        /// <summary>
        /// A method that no component has is skipped silently, while Unity's SendMessage by default
        /// logs an error when nothing receives it.
        /// </summary>
        public void SendMessage(string method, object value) { foreach (var m in components.OfType<MonoBehaviour>().ToList()) Engine.Send(m, method, value); }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        internal override bool Destroyed => gameObject.destroyed;
        internal virtual void Cloned() { }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public bool CompareTag(string t) => gameObject.CompareTag(t);
        public void SendMessage(string method, object value) => gameObject.SendMessage(method, value);
    }

    public class Behaviour : Component { public bool enabled = true; }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        public void StartCoroutine(IEnumerator routine) => Engine.Advance(new Engine.Routine { owner = this, routine = routine });
        public void Invoke(string method, float time) => Engine.Invokes.Add((this, method, time));
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal readonly List<Transform> children = new List<Transform>();
        private Transform padre;
        public Transform parent
        {
            get => padre;
            set { Vector3 p = position; padre?.children.Remove(this); padre = value; value?.children.Add(this); position = p; }
        }
        public Vector3 position
        {
            // Only the parent's position plus the local position: the parents' localScale and any
            // rotation are ignored, unlike Unity's Transform.
            get => padre == null ? localPosition : padre.position + localPosition;
            set => localPosition = padre == null ? value : value - padre.position;
        }
    }

    /// <summary>The engine's loop: awakening, Start, FixedUpdate, Update, Invoke, coroutines, Destroy.</summary>
    public static class Engine
    {
        public class Routine { public MonoBehaviour owner; public IEnumerator routine; public float wait; }
        const float Eps = 0.0001f;
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();
        public static readonly List<(Collider2D a, Collider2D b)> Touching = new List<(Collider2D, Collider2D)>();
        internal static readonly List<(GameObject target, float time)> Destroys = new List<(GameObject, float)>();
        internal static readonly List<(MonoBehaviour owner, string method, float time)> Invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static IEnumerable<GameObject> Family(GameObject g) => new[] { g }.Concat(g.transform.children.SelectMany(t => Family(t.gameObject)));

        static List<MonoBehaviour> Behaviours() => Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();

        public static MethodInfo Method(Type type, string name) =>
            methods.TryGetValue((type, name), out var m) ? m : methods[(type, name)] = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        /// <summary>Calls a message on an active, enabled script, as Unity does, reporting what it throws.</summary>
        public static void Send(MonoBehaviour m, string method, params object[] args)
        {
            MethodInfo info = Method(m.GetType(), method);
            if (info == null || !m.enabled || !m.gameObject.activeInHierarchy || m.Destroyed) return;
            try { info.Invoke(m, args.Take(info.GetParameters().Length).ToArray()); }
            catch (TargetInvocationException e) { Console.WriteLine("error: " + e.InnerException); }
        }

        static void SendAll(GameObject g, string method, object arg) { foreach (var m in g.components.OfType<MonoBehaviour>().ToList()) Send(m, method, arg); }

        internal static void Advance(Routine r)
        {
            routines.Remove(r);
            try { if (!r.routine.MoveNext()) return; }
            catch (Exception e) { Console.WriteLine("error: " + e); return; }
            r.wait = r.routine.Current is WaitForSeconds w ? w.seconds : 0f;
            routines.Add(r);
        }

        public static void Awaken(GameObject root)
        {
            foreach (var m in Family(root).Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
                if (!m.awoken) { m.awoken = true; Send(m, "Awake"); }
        }

        /// <summary>Builds a scene: its objects are made and wired first, then they awake.</summary>
        public static void Build(Action scene)
        {
            int before = Objects.Count;
            scene();
            foreach (var g in Objects.Skip(before).Where(g => g.transform.parent == null).ToList()) Awaken(g);
        }

        public static void LoadScene(int index)
        {
            foreach (var g in Objects.Where(g => g.transform.parent == null && !g.kept).ToList()) Remove(g);
            Build(Scenes[index]);
        }

        /// <summary>Takes an object out of the scene to serve as a prefab that Instantiate copies.</summary>
        public static GameObject Prefab(GameObject g) { foreach (var o in Family(g)) Objects.Remove(o); return g; }

        internal static GameObject Clone(GameObject original, Vector3 position)
        {
            var map = new Dictionary<object, object>();
            GameObject copy = Copy(original, null, map);
            copy.name += "(Clone)";
            copy.transform.position = position;
            foreach (var c in map.Values.OfType<Component>())
                for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is Object o && map.TryGetValue(o, out var n)) f.SetValue(c, n);
            Awaken(copy);
            return copy;
        }

        static GameObject Copy(GameObject g, Transform parent, Dictionary<object, object> map)
        {
            var n = new GameObject(g.name) { tag = g.tag, layer = g.layer, activeSelf = g.activeSelf };
            n.transform.parent = parent;
            n.transform.localPosition = g.transform.localPosition;
            n.transform.localScale = g.transform.localScale;
            map[g] = n;
            map[g.transform] = n.transform;
            foreach (var c in g.components.Where(c => !(c is Transform)))
            {
                var k = (Component)c.Copy();
                k.gameObject = n;
                if (k is MonoBehaviour m) m.awoken = m.started = false;
                k.Cloned();
                n.components.Add(k);
                map[c] = k;
            }
            foreach (var t in g.transform.children.ToList()) Copy(t.gameObject, n.transform, map);
            return n;
        }

        static void Remove(GameObject g)
        {
            g.transform.parent?.children.Remove(g.transform);
            foreach (var o in Family(g)) { o.destroyed = true; Objects.Remove(o); Touching.RemoveAll(p => p.a.gameObject == o || p.b.gameObject == o); }
        }

        /// <summary>A and B begin to overlap: OnTriggerEnter2D on both.</summary>
        public static void Touch(Collider2D a, Collider2D b)
        {
            if (!a.enabled || !b.enabled) return;
            Touching.Add((a, b));
            SendAll(a.gameObject, "OnTriggerEnter2D", b);
            SendAll(b.gameObject, "OnTriggerEnter2D", a);
        }

        public static void Part(Collider2D a, Collider2D b)
        {
            Touching.RemoveAll(p => (p.a == a && p.b == b) || (p.a == b && p.b == a));
            SendAll(a.gameObject, "OnTriggerExit2D", b);
            SendAll(b.gameObject, "OnTriggerExit2D", a);
        }

        /// <summary>One frame of 0.02 s, scaled by Time.timeScale.</summary>
        public static void Frame()
        {
            // Each frame sets deltaTime to 0.02 times timeScale and runs FixedUpdate once. In
            // Unity, deltaTime follows real frame time, and FixedUpdate may run several times or
            // not at all in a frame.
            float dt = Time.deltaTime = Time.fixedDeltaTime * Time.timeScale;
            foreach (var m in Behaviours()) if (!m.started && m.enabled) { m.started = true; Send(m, "Start"); }
            if (dt > 0)
            {
                foreach (var m in Behaviours()) Send(m, "FixedUpdate");
                foreach (var g in Objects.Where(g => g.activeInHierarchy).ToList())
                    if (g.GetComponent<Rigidbody2D>() is Rigidbody2D rb) g.transform.position += (Vector3)(rb.velocity * dt);
                foreach (var (a, b) in Touching.ToList())
                    if (a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy) { SendAll(a.gameObject, "OnTriggerStay2D", b); SendAll(b.gameObject, "OnTriggerStay2D", a); }
            }
            foreach (var m in Behaviours()) Send(m, "Update");
            for (int i = Invokes.Count - 1; i >= 0; i--)
                if ((Invokes[i] = (Invokes[i].owner, Invokes[i].method, Invokes[i].time - dt)).time <= Eps) { var v = Invokes[i]; Invokes.RemoveAt(i); Send(v.owner, v.method); }
            foreach (var r in routines.ToList())
                if (r.owner.Destroyed || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if ((r.wait -= dt) <= Eps) Advance(r);
            EndOfFrame(dt);
        }

        /// <summary>Destroys what is due; zero-delay ones go at the end of the frame or command that asked.</summary>
        public static void EndOfFrame(float dt = 0f)
        {
            for (int i = Destroys.Count - 1; i >= 0; i--)
                if ((Destroys[i] = (Destroys[i].target, Destroys[i].time - dt)).time <= Eps) { var d = Destroys[i].target; Destroys.RemoveAt(i); if (d != null && !d.destroyed) Remove(d); }
        }
    }
}
