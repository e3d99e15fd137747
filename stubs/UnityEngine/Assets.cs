// Stand-in for the Unity engine (UnityEngine): Resources and assets made on demand (prefabs, materials, textures, meshes...).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Assets
    {
        static readonly Dictionary<string, Type> behaviourTypes = new Dictionary<string, Type>();
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        static readonly Assembly engineAssembly = typeof(Assets).Assembly;
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static void Reset() => cache.Clear();

        internal static Object[] Loaded(Type type)
        {
            var r = new List<Object>();
            foreach (var o in cache.Values) if (!o.destroyed && type.IsInstanceOfType(o)) r.Add(o);
            return r.ToArray();
        }

        static int indexedAssemblies = -1;

        static bool IsSystem(string n) =>
            n.StartsWith("System") || n.StartsWith("Microsoft") || n == "mscorlib" || n == "netstandard" || n == "UnityEngine";

        static void BuildIndex()
        {
            var seen = new HashSet<string>();
            var queue = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
            var entry = Assembly.GetEntryAssembly();
            if (entry != null) queue.Enqueue(entry);
            behaviourTypes.Clear();
            while (queue.Count > 0)
            {
                var asm = queue.Dequeue();
                string n = asm.GetName().Name;
                if (asm.IsDynamic || !seen.Add(n) || (IsSystem(n) && asm != entry)) continue;
                foreach (var r in asm.GetReferencedAssemblies())
                    if (!IsSystem(r.Name) && !seen.Contains(r.Name))
                        try { queue.Enqueue(Assembly.Load(r)); } catch (Exception) { }
                Type[] types;
                try { types = asm.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = Array.FindAll(e.Types, x => x != null); }
                foreach (var x in types)
                    if (!x.IsAbstract && !x.IsGenericTypeDefinition && typeof(MonoBehaviour).IsAssignableFrom(x) && !behaviourTypes.ContainsKey(x.Name))
                        behaviourTypes[x.Name] = x;
            }
            indexedAssemblies = AppDomain.CurrentDomain.GetAssemblies().Length;
        }

        internal static Type FindBehaviourType(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (indexedAssemblies != AppDomain.CurrentDomain.GetAssemblies().Length) BuildIndex();
            return behaviourTypes.TryGetValue(name, out var t) ? t : null;
        }

        static string LastPart(string path)
        {
            int i = path.LastIndexOf('/');
            return i < 0 ? path : path.Substring(i + 1);
        }

        /// <summary>
        /// Unity's Resources.Load gives null for a path with no asset, but this gives something for
        /// any path that is not null. Asking for no type, Object, GameObject or a component type
        /// gives a GameObject named after the path's last part. It carries the MonoBehaviour class
        /// of that name if one is indexed, plus any art parts listed for it. For example, "UI/Shop"
        /// makes an object named Shop that holds class Shop. A component type gives that component
        /// of the object, or null when the object lacks it. Other types get a new instance, and a
        /// ScriptableObject is also filled and sent Awake and OnEnable.
        /// </summary>
        internal static Object Load(string path, Type type)
        {
            if (path == null) return null;
            if (type == null || type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                string key = "GameObject:" + path;
                if (!cache.TryGetValue(key, out var o) || o.destroyed)
                {
                    string n = LastPart(path);
                    var t = FindBehaviourType(n);
                    cache[key] = o = new GameObject(n, true, false) { onDemand = true };
                    if (t != null) AddAndFill((GameObject)o, t, new List<Type>(), 0);
                    AddArtParts((GameObject)o, n);
                }
                var go = (GameObject)o;
                if (type != null && typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type);
                return go;
            }
            string k = type.FullName + ":" + path;
            if (cache.TryGetValue(k, out var a) && !a.destroyed) return a;
            Object asset;
            if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                if (type.IsAbstract) return null;
                asset = (Object)Activator.CreateInstance(type, true);
                Fill(asset, type, null, new List<Type> { type }, 0);
                Engine.CallMessage(asset, "Awake");
                Engine.CallMessage(asset, "OnEnable");
            }
            else
            {
                if (type.IsAbstract) return null;
                var ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (ctor == null) return null;
                asset = (Object)ctor.Invoke(null);
            }
            asset._name = LastPart(path);
            cache[k] = asset;
            return asset;
        }

        internal static GameObject BuildObject(string name, Type behaviour, bool template)
        {
            var go = new GameObject(name, true, false);
            if (behaviour != null) AddAndFill(go, behaviour, new List<Type>(), 0);
            if (!template) foreach (var g in Engine.Subtree(go)) g.template = false;
            return go;
        }

        static Component AddAndFill(GameObject go, Type t, List<Type> path, int depth)
        {
            foreach (RequireComponent rc in t.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var rt in new[] { rc.m_Type0, rc.m_Type1 })
                    if (rt != null && rt.Assembly != engineAssembly && go.GetComponent(rt) == null) AddAndFill(go, rt, path, depth);
            var c = Engine.AddComponentRaw(go, Engine.ConcreteType(t));
            if (c == null || c.GetType().Assembly == engineAssembly) return c;
            path.Add(t);
            Fill(c, c.GetType(), go, path, depth);
            path.RemoveAt(path.Count - 1);
            return c;
        }

        static bool IsSerialized(FieldInfo f) =>
            !f.IsStatic && !f.IsInitOnly && !f.IsLiteral && !f.IsDefined(typeof(NonSerializedAttribute), false) &&
            (f.IsPublic || f.IsDefined(typeof(SerializeField), true));

        /// <summary>
        /// Unity fills a prefab's fields from the asset's saved data; here they are made up. A
        /// component field gets a new child named after the field that carries that component,
        /// filled in turn, stopping at depth 4 or at a type already on the path. A GameObject field
        /// gets a held prefab or a loaded object of the field's name. Other null fields get an
        /// empty string, array or list, a curve, a material or a new serializable instance. Values
        /// already set are kept, and without an owner, component and GameObject fields stay unset.
        /// </summary>
        static void Fill(object target, Type type, GameObject owner, List<Type> path, int depth)
        {
            for (var t = type; t != null && t != typeof(object) && t.Assembly != engineAssembly; t = t.BaseType)
                foreach (var f in t.GetFields(Fields))
                {
                    if (!IsSerialized(f)) continue;
                    var ft = f.FieldType;
                    object cur = f.GetValue(target);
                    try
                    {
                        if (owner == null && (typeof(Component).IsAssignableFrom(ft) || ft == typeof(GameObject))) continue;
                        if (typeof(Component).IsAssignableFrom(ft))
                        {
                            if (cur is Object u && u) continue;
                            if (depth >= 4 || path.Contains(ft)) continue;
                            var ct = Engine.ConcreteType(ft);
                            if (ct.IsAbstract || ct == typeof(Component) || ct == typeof(Behaviour) || ct == typeof(MonoBehaviour)) continue;
                            var child = Child(owner, f.Name);
                            f.SetValue(target, ct == typeof(Transform) ? child.transform : AddAndFill(child, ct, path, depth + 1));
                        }
                        else if (ft == typeof(GameObject))
                        {
                            if (cur is Object u && u) continue;
                            // xxx_GO named after a prefab class Xxx_Prefab is that prefab's object, held as a child.
                            var held = f.Name.EndsWith("_GO") && f.Name.Length > 3 ? FindBehaviourType(char.ToUpper(f.Name[0]) + f.Name.Substring(1, f.Name.Length - 4) + "_Prefab") : null;
                            if (held != null && depth < 4 && !path.Contains(held)) f.SetValue(target, AddAndFill(Child(owner, f.Name), held, path, depth + 1).gameObject);
                            else f.SetValue(target, Load(f.Name, typeof(GameObject)));
                        }
                        else if (cur != null) continue;
                        else if (ft == typeof(string)) f.SetValue(target, "");
                        else if (ft == typeof(AnimationCurve)) f.SetValue(target, new AnimationCurve());
                        else if (ft == typeof(Material)) f.SetValue(target, new Material());
                        else if (ft == typeof(AudioClip)) f.SetValue(target, Load(f.Name, ft));
                        else if (ft.IsArray) f.SetValue(target, Array.CreateInstance(ft.GetElementType(), 0));
                        else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(target, Activator.CreateInstance(ft));
                        else if (ft.IsClass && !ft.IsAbstract && ft != typeof(string) && ft != typeof(object) && ft.Assembly != engineAssembly && !typeof(Delegate).IsAssignableFrom(ft)
                                 && ft.IsDefined(typeof(SerializableAttribute), false) && !path.Contains(ft) && depth < 4
                                 && ft.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                        {
                            var inst = Activator.CreateInstance(ft, true);
                            f.SetValue(target, inst);
                            path.Add(ft);
                            Fill(inst, ft, owner, path, depth);
                            path.RemoveAt(path.Count - 1);
                        }
                    }
                    catch (Exception e) { Debug.LogWarning("Prefab field " + t.Name + "." + f.Name + " not filled: " + (e.InnerException ?? e).Message); }
                }
        }

        /// <summary>
        /// The parts of the game's prefabs that its code reaches into and that no field of their
        /// MonoBehaviour makes (an art prefab has none; a reward popup's confirm button carries its
        /// button): child paths, a ":Type" giving the part that component.
        /// </summary>
        static readonly Dictionary<string, string[]> artParts = new Dictionary<string, string[]>
        {
            { "Enemy Icon", new[] { "Glow", "Ring", "DimPurpleShow:ParticleSystem" } },
            { "ElementIcon", new[] { "TE_New/Element:tk2dSprite" } },
            { "FieldParticle", new[] { ":FieldAnimation" } },
            { "CA_Diamond", new[] { "ConfirmButton_T:SingleButton_Prefab" } },
            { "CA_FriendPoint", new[] { "ConfirmButton_T:SingleButton_Prefab" } },
            { "CA_FriendSlot", new[] { "ConfirmButton_T:SingleButton_Prefab" } },
            { "CA_Gold", new[] { "ConfirmButton_T:SingleButton_Prefab" } },
            { "CA_Inventory", new[] { "ConfirmButton_T:SingleButton_Prefab" } },
            { "CA_NewZone", new[] { "ConfirmButton_T:SingleButton_Prefab" } },
            { "CA_Stamina", new[] { "ConfirmButton_T:SingleButton_Prefab" } },
        };

        static void AddArtParts(GameObject go, string name)
        {
            if (!artParts.TryGetValue(name, out var parts)) return;
            foreach (var part in parts)
            {
                string[] p = part.Split(':');
                GameObject target = go;
                foreach (var n in p[0].Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                    target = target.transform.Find(n)?.gameObject ?? Child(target, n);
                if (p.Length > 1) AddAndFill(target, FindBehaviourType(p[1]) ?? engineAssembly.GetType("UnityEngine." + p[1]), new List<Type>(), 0);
            }
        }

        static GameObject Child(GameObject owner, string name)
        {
            var g = new GameObject(name, owner.template, false) { onDemand = true };
            g.transform.SetParentRaw(owner.transform);
            return g;
        }
    }

    public static class Resources
    {
        public static Object Load(string path) => Assets.Load(path, null);
        public static Object Load(string path, Type systemTypeInstance) => Assets.Load(path, systemTypeInstance);
        public static T Load<T>(string path) where T : Object => (T)Assets.Load(path, typeof(T));
        /// <summary>The loaded assets of the type: those Load has handed out.</summary>
        public static Object[] FindObjectsOfTypeAll(Type type) => Assets.Loaded(type);
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
        /// <summary>
        /// Any name gives a shader, made on the first request and the same one after that; Unity
        /// gives null for a shader it can't find.
        /// </summary>
        public static Shader Find(string name)
        {
            if (!shaders.TryGetValue(name, out var s)) shaders[name] = s = new Shader { _name = name };
            return s;
        }
        public static int PropertyToID(string name)
        {
            if (!ids.TryGetValue(name, out var id)) ids[name] = id = ids.Count + 1;
            return id;
        }
        internal static string NameOf(int id) { foreach (var kv in ids) if (kv.Value == id) return kv.Key; return "#" + id; }
    }

    public class Material : Object
    {
        internal Dictionary<string, Color> colors = new Dictionary<string, Color>();
        internal Dictionary<string, float> floats = new Dictionary<string, float>();
        internal Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        public Shader shader { get; set; }
        public Material(Shader shader) { this.shader = shader; _name = shader != null ? shader.name : ""; }
        public Material(Material source)
        {
            shader = source.shader; _name = source.name;
            colors = new Dictionary<string, Color>(source.colors);
            floats = new Dictionary<string, float>(source.floats);
            textures = new Dictionary<string, Texture>(source.textures);
            mainTextureScale = source.mainTextureScale;
        }
        internal Material() : this(Shader.Find("Standard")) { }

        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public Vector2 mainTextureScale { get; set; } = Vector2.one;
        public void SetColor(string name, Color value) => colors[name] = value;
        public Color GetColor(string name) => colors.TryGetValue(name, out var c) ? c : Color.white;
        public void SetFloat(string name, float value) => floats[name] = value;
        public void SetFloat(int nameID, float value) => SetFloat(Shader.NameOf(nameID), value);
        public float GetFloat(string name) => floats.TryGetValue(name, out var f) ? f : 0f;
        public void SetTexture(string name, Texture value) => textures[name] = value;
        public Texture GetTexture(string name) => textures.TryGetValue(name, out var t) ? t : null;
    }

    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum TextureWrapMode { Repeat = 0, Clamp = 1, Mirror = 2, MirrorOnce = 3 }

    public class Texture : Object
    {
        internal int _w = 1, _h = 1;
        public virtual int width { get => _w; set => _w = value; }
        public virtual int height { get => _h; set => _h = value; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; } = 1;
    }

    public class Texture2D : Texture
    {
        static Texture2D black;
        internal Texture2D() { }
        public Texture2D(int width, int height) { _w = width; _h = height; }
        public static Texture2D blackTexture => black ?? (black = new Texture2D(1, 1) { _name = "BlackTexture" });
        public void Apply(bool updateMipmaps = true, bool makeNoLongerReadable = false) { }
        /// <summary>
        /// This returns an empty array, where Unity encodes the texture's pixels as PNG; Apply and
        /// ReadPixels also do nothing, so no texture here holds pixels.
        /// </summary>
        public byte[] EncodeToPNG() => new byte[0];
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true) { }
    }

    public sealed class AudioClip : Object
    {
        internal AudioClip() { }
    }

    public class TextAsset : Object
    {
        public TextAsset() { }
        /// <summary>
        /// This is always empty, where Unity gives the text stored in the asset.
        /// </summary>
        public string text => "";
        public override string ToString() => text;
    }

    public sealed class Font : Object
    {
        public Font() { }
    }

    public sealed class Mesh : Object
    {
        public Mesh() { }
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public int[] triangles { get; set; } = new int[0];
        public Color[] colors { get; set; } = new Color[0];
        public void RecalculateBounds() { }
    }

    public sealed class AssetBundle : Object
    {
    }
}
