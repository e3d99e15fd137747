// Stand-in for the Unity engine (UnityEngine): the scene registry, message dispatch, destroy/instantiate, scene loading and the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static partial class Engine
    {
        internal static GameObject pendingGO;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static bool inFrame;
        internal static string pendingScene;
        internal static string loadedScene = "";
        static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        static float fixedAccum;

        internal static void Register(GameObject go) => objects.Add(go);

        internal static IEnumerable<GameObject> Subtree(GameObject go)
        {
            yield return go;
            foreach (var c in new List<Transform>(go.transform.children))
                foreach (var g in Subtree(c.gameObject)) yield return g;
        }

        // ---------- reflection / messages ----------
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<(Type, string, int), MethodInfo> methodCache = new Dictionary<(Type, string, int), MethodInfo>();

        internal static MethodInfo FindMethod(Type t, string name, int argc)
        {
            var key = (t, name, argc);
            if (methodCache.TryGetValue(key, out var m)) return m;
            for (var tt = t; tt != null && tt != typeof(object) && m == null; tt = tt.BaseType)
                foreach (var mi in tt.GetMethods(Any))
                    if (mi.Name == name && !mi.IsGenericMethodDefinition && mi.GetParameters().Length == argc) { m = mi; break; }
            methodCache[key] = m;
            return m;
        }

        internal static bool CallMessage(Object target, string name, object arg = null, int argc = 0)
        {
            var m = FindMethod(target.GetType(), name, argc);
            if (m == null) return false;
            Invoke(target, m, argc == 0 ? null : new[] { arg });
            return true;
        }

        internal static object Invoke(Object target, MethodInfo m, object[] args)
        {
            try
            {
                var r = m.Invoke(target, args);
                if (r is IEnumerator e && target is MonoBehaviour mb && !mb.destroyed) StartCoroutine(mb, e);
                return r;
            }
            catch (TargetInvocationException ex) { Debug.LogError(ex.InnerException ?? ex); }
            catch (Exception ex) { Debug.LogError(ex); }
            return null;
        }

        internal static void SendMessage(GameObject go, string name, object value, SendMessageOptions options)
        {
            bool found = false;
            if (go.activeInHierarchy)
                foreach (var c in go.components.ToArray())
                {
                    if (!(c is MonoBehaviour) || c.destroyed) continue;
                    var m = value != null ? FindMethod(c.GetType(), name, 1) ?? FindMethod(c.GetType(), name, 0) : FindMethod(c.GetType(), name, 0) ?? FindMethod(c.GetType(), name, 1);
                    if (m == null) continue;
                    found = true;
                    Invoke(c, m, m.GetParameters().Length == 0 ? null : new[] { value });
                }
            if (!found && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + name + " has no receiver!");
        }

        // ---------- lifecycle sync ----------
        internal static void Sync(GameObject root)
        {
            foreach (var g in Subtree(root))
                foreach (var c in g.components.ToArray())
                    if (c is MonoBehaviour mb) SyncBehaviour(mb);
        }

        internal static void SyncBehaviour(MonoBehaviour mb)
        {
            if (mb.destroyed || mb.go == null) return;
            var go = mb.go;
            if (go.IsLive)
            {
                if (!mb.awoken)
                {
                    mb.awoken = true;
                    CallMessage(mb, "Awake");
                    if (mb.destroyed || !go.IsLive) return;
                }
                if (mb._enabled && !mb.onEnabled) { mb.onEnabled = true; CallMessage(mb, "OnEnable"); }
                else if (!mb._enabled && mb.onEnabled) { mb.onEnabled = false; CallMessage(mb, "OnDisable"); }
            }
            else if (mb.onEnabled)
            {
                mb.onEnabled = false;
                StopCoroutines(mb, c => true);
                CallMessage(mb, "OnDisable");
            }
        }

        internal static void OnReparented(GameObject go)
        {
            if (go == null) return;
            bool t = go.transform.root.gameObject.template;
            if (go.template != t)
                foreach (var g in Subtree(go)) { g.template = t; if (!t && !g.destroyed && !objects.Contains(g)) objects.Add(g); }
            Sync(go);
        }

        // ---------- components ----------
        internal static Component AddComponentRaw(GameObject go, Type t)
        {
            if (t == typeof(Transform)) return go.transform;
            if (t.IsAbstract || !typeof(Component).IsAssignableFrom(t))
            {
                Debug.LogError("AddComponent asking for invalid type " + t.Name);
                return null;
            }
            foreach (RequireComponent rc in t.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var rt in new[] { rc.m_Type0, rc.m_Type1 })
                    if (rt != null && go.GetComponent(rt) == null) AddComponentRaw(go, ConcreteType(rt));
            pendingGO = go;
            Component c;
            try { c = (Component)Activator.CreateInstance(t, true); }
            catch (TargetInvocationException ex) { pendingGO = null; Debug.LogError(ex.InnerException); return null; }
            pendingGO = null;
            c.go = go;
            go.components.Add(c);
            return c;
        }

        internal static Type ConcreteType(Type t) =>
            t == typeof(Renderer) ? typeof(MeshRenderer) : t == typeof(Collider) ? typeof(BoxCollider) : t;

        // ---------- find ----------
        internal static List<GameObject> FindAll(Predicate<GameObject> p)
        {
            var r = new List<GameObject>();
            foreach (var g in objects.ToArray()) if (!g.destroyed && g.activeInHierarchy && p(g)) r.Add(g);
            return r;
        }

        internal static GameObject Find(string name)
        {
            if (name == null) return null;
            if (name.Contains("/"))
            {
                string path = name.TrimStart('/');
                int i = path.IndexOf('/');
                string first = path.Substring(0, i), rest = path.Substring(i + 1);
                foreach (var g in FindAll(g => g.name == first && (!name.StartsWith("/") || g.transform.parent == null)))
                {
                    var t = g.transform.Find(rest);
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            var l = FindAll(g => g.name == name);
            return l.Count > 0 ? l[0] : null;
        }

        internal static List<Object> FindObjects(Type type, bool firstOnly, bool enabledOnly)
        {
            var r = new List<Object>();
            if (type == typeof(GameObject) || type == typeof(Object)) { r.AddRange(FindAll(g => true)); return r; }
            foreach (var g in objects.ToArray())
            {
                if (g.destroyed || !g.activeInHierarchy) continue;
                foreach (var c in g.components)
                    if (!c.destroyed && type.IsInstanceOfType(c) && (!enabledOnly || !(c is Behaviour b) || b.enabled))
                    {
                        r.Add(c);
                        if (firstOnly) return r;
                    }
            }
            return r;
        }

        // ---------- destroy ----------
        internal static void Destroy(Object obj, float t)
        {
            if ((object)obj == null || obj.destroyed) return;
            destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        internal static void ProcessDestroyQueue()
        {
            for (int pass = 0; pass < 10; pass++)
            {
                var due = destroyQueue.FindAll(kv => kv.Value <= Time.time);
                if (due.Count == 0) return;
                destroyQueue.RemoveAll(kv => kv.Value <= Time.time);
                foreach (var kv in due) DestroyNow(kv.Key);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if ((object)obj == null || obj.destroyed) return;
            if (obj is GameObject go)
            {
                var all = new List<GameObject>(Subtree(go));
                foreach (var g in all)
                    foreach (var c in g.components.ToArray())
                        if (c is MonoBehaviour mb && mb.onEnabled && !mb.destroyed)
                        {
                            mb.onEnabled = false;
                            StopCoroutines(mb, x => true);
                            CallMessage(mb, "OnDisable");
                        }
                foreach (var g in all)
                    foreach (var c in g.components.ToArray())
                        if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed) CallMessage(mb, "OnDestroy");
                if (go.destroyed) return;
                go.transform.parent?.children.Remove(go.transform);
                foreach (var g in all)
                {
                    foreach (var c in g.components) { c.destroyed = true; if (c is MonoBehaviour mb) { StopCoroutines(mb, x => true); CancelInvoke(mb, null); } }
                    g.destroyed = true;
                }
                objects.RemoveAll(g => g.destroyed);
            }
            else if (obj is Component comp)
            {
                if (comp is Transform) { Debug.LogError("Can't destroy Transform component of '" + comp.name + "'."); return; }
                if (comp is MonoBehaviour mb)
                {
                    if (mb.onEnabled) { mb.onEnabled = false; StopCoroutines(mb, x => true); CallMessage(mb, "OnDisable"); }
                    if (mb.awoken && !mb.destroyed) CallMessage(mb, "OnDestroy");
                    StopCoroutines(mb, x => true);
                    CancelInvoke(mb, null);
                }
                comp.destroyed = true;
                comp.go?.components.Remove(comp);
            }
            else
            {
                // A destroyed ScriptableObject gets only OnDestroy in this stub, where Unity sends
                // OnDisable before it.
                if (obj is ScriptableObject) CallMessage(obj, "OnDestroy");
                obj.destroyed = true;
            }
        }

        // ---------- instantiate ----------
        static readonly Assembly engineAssembly = typeof(Engine).Assembly;

        internal static Object Instantiate(Object original, Vector3? pos, Quaternion? rot)
        {
            if ((object)original == null || original.destroyed) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? (original as Component)?.gameObject;
            if (src == null)
            {
                var copy = original.ShallowClone();
                copy._name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var clone = CloneTree(src, map);
            clone._name = src.name + "(Clone)";
            if (pos.HasValue) clone.transform.localPosition = pos.Value;
            if (rot.HasValue) clone.transform.localRotation = rot.Value;
            foreach (var o in map.Values)
                if (o is Component c && !(c is Transform)) RemapFields(c, c.GetType(), map, 0);
            foreach (var g in Subtree(clone)) Register(g);
            Sync(clone);
            return original is GameObject ? clone : map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var g = new GameObject(src._name, false, false);
            g._activeSelf = src._activeSelf; g.layer = src.layer; g.isStatic = src.isStatic; g.onDemand = src.onDemand;
            g.transform.CopyLocal(src.transform);
            map[src] = g; map[src.transform] = g.transform;
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                // Every field is copied, serialized or not, in this stub, where Unity's
                // Instantiate copies only serialized fields.
                var cc = (Component)c.ShallowClone();
                cc.go = g;
                if (cc is MonoBehaviour mb) { mb.awoken = mb.onEnabled = mb.started = false; }
                cc.OnCloned(c);
                g.components.Add(cc);
                map[c] = cc;
            }
            foreach (var ct in src.transform.children)
            {
                if (ct.destroyed) continue;
                var child = CloneTree(ct.gameObject, map);
                child.transform.SetParentRaw(g.transform);
            }
            return g;
        }

        static void RemapFields(object target, Type type, Dictionary<Object, Object> map, int depth)
        {
            if (depth > 6) return;
            for (var t = type; t != null && t.Assembly != engineAssembly && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(Any))
                {
                    if (f.IsLiteral) continue;
                    var v = f.GetValue(target);
                    if (v == null) continue;
                    var nv = RemapValue(v, map, depth);
                    if (!ReferenceEquals(nv, v)) f.SetValue(target, nv);
                }
        }

        static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        static bool IsSerializableClass(Type t) =>
            t.IsClass && !t.IsArray && t != typeof(string) && t.Assembly != engineAssembly && t.Assembly != typeof(object).Assembly
            && !typeof(Delegate).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false);

        static object RemapValue(object v, Dictionary<Object, Object> map, int depth)
        {
            if (v is Object o) return map.TryGetValue(o, out var m) ? m : v;
            if (v is Array arr && arr.Rank == 1)
            {
                var na = (Array)arr.Clone();
                if (!arr.GetType().GetElementType().IsPrimitive)
                    for (int i = 0; i < na.Length; i++) { var e = na.GetValue(i); if (e != null) na.SetValue(RemapValue(e, map, depth + 1), i); }
                return na;
            }
            if (v is IList list && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var nl = (IList)Activator.CreateInstance(v.GetType(), list);
                for (int i = 0; i < nl.Count; i++) if (nl[i] != null) nl[i] = RemapValue(nl[i], map, depth + 1);
                return nl;
            }
            if (depth < 6 && IsSerializableClass(v.GetType()))
            {
                var copy = memberwiseClone.Invoke(v, null);
                RemapFields(copy, copy.GetType(), map, depth + 1);
                return copy;
            }
            return v;
        }

        // ---------- scenes ----------
        internal static void LoadScene(string name)
        {
            if (inFrame) pendingScene = name;
            else DoLoadScene(name);
        }

        internal static void DoLoadScene(string name)
        {
            pendingScene = null;
            foreach (var g in objects.ToArray())
                if (!g.destroyed && g.transform.parent == null && !g.dontDestroy) DestroyNow(g);
            destroyQueue.RemoveAll(kv => kv.Key.destroyed);
            loadedScene = name;
            Type t = Assets.FindBehaviourType(name);
            if (t == null && name.EndsWith("Scene")) t = Assets.FindBehaviourType(name.Substring(0, name.Length - 5));
            // The scene is built from a behaviour type found by the scene's name in this stub,
            // where Unity loads a scene asset from the build.
            var root = Assets.BuildObject(name, t, false);
            foreach (var g in Subtree(root)) Register(g);
            Sync(root);
        }

        // ---------- frame ----------
        internal static void Frame(float dt)
        {
            if (inFrame) throw new InvalidOperationException("EngineHost.Frame is not re-entrant");
            inFrame = true;
            try
            {
                Time.Advance(dt);
                if (pendingScene != null) DoLoadScene(pendingScene);

                var snap = Behaviours();
                foreach (var mb in snap)
                    if (!mb.started && Runnable(mb)) { mb.started = true; CallMessage(mb, "Start"); }

                fixedAccum += Time.deltaTime;
                float fdt = Time.fixedDeltaTime, saved = Time.deltaTime;
                int steps = 0;
                // At most 50 fixed steps run per frame in this stub, and the remainder stays in
                // fixedAccum for later frames; Unity bounds catch-up through Time.maximumDeltaTime
                // instead.
                while (fdt > 0 && fixedAccum >= fdt && steps < 50)
                {
                    fixedAccum -= fdt; steps++;
                    Time.deltaTime = fdt;
                    foreach (var mb in Behaviours()) if (mb.started && Runnable(mb)) CallMessage(mb, "FixedUpdate");
                }
                Time.deltaTime = saved;

                foreach (var mb in snap) if (mb.started && Runnable(mb)) CallMessage(mb, "Update");
                RunInvokes();
                RunCoroutines(false);
                foreach (var mb in snap) if (mb.started && Runnable(mb)) CallMessage(mb, "LateUpdate");
                RunCoroutines(true);
                ProcessDestroyQueue();
                Input._buttonBefore = Input._button;
            }
            finally { inFrame = false; }
            if (pendingScene != null) DoLoadScene(pendingScene);
        }

        static bool Runnable(MonoBehaviour mb) => !mb.destroyed && mb._enabled && mb.go != null && mb.go.IsLive;

        static List<MonoBehaviour> Behaviours()
        {
            var r = new List<MonoBehaviour>();
            foreach (var g in objects.ToArray())
                if (!g.destroyed)
                    foreach (var c in g.components) if (c is MonoBehaviour mb) r.Add(mb);
            return r;
        }

        internal static void Reset()
        {
            foreach (var g in objects) { g.destroyed = true; foreach (var c in g.components) c.destroyed = true; }
            objects.Clear();
            destroyQueue.Clear();
            coroutines.Clear();
            invokes.Clear();
            pendingScene = null;
            loadedScene = "";
            fixedAccum = 0;
            inFrame = false;
            Time.Reset();
            Assets.Reset();
            PlayerPrefs.Reset();
            TouchScreenKeyboard.current = null;
            Input._mouse = Vector3.zero;
            Input._button = Input._buttonBefore = false;
            Application.logCallback = null;
            Input.acceleration = Vector3.zero;
        }
    }

    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public static class Time
    {
        static float _time, _dt, _real, _fixed = 0.02f;
        static int _frames;
        public static float time => _time;
        public static float deltaTime { get => _dt; internal set => _dt = value; }
        public static float fixedDeltaTime { get => _fixed; set => _fixed = value; }
        public static int frameCount => _frames;
        /// <summary>
        /// Advances only by the dt the host passes in this stub, where Unity measures wall-clock
        /// time.
        /// </summary>
        public static float realtimeSinceStartup => _real;
        internal static void Advance(float dt)
        {
            _dt = dt;
            // Game time advances by the full dt in this stub, with no timeScale or
            // maximumDeltaTime as in Unity.
            _time += _dt;
            _real += dt;
            _frames++;
        }
        internal static void Reset() { _time = _dt = _real = 0; _fixed = 0.02f; _frames = 0; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);
    }
}
