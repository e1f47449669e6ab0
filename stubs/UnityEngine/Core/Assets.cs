// Stand-in for Unity's assets and Resources: Resources.Load reads the Resources/ folders that the
// parts copy beside the program (merged, as Unity merges them). A file "<path>.json" in the asset
// form (Serialization.cs) is a prefab or ScriptableObject; any other file at the path is blank art
// of the asked type (Sprite, Texture2D, AudioClip) or a TextAsset. No pixels or sound are held.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

        /// <summary>The Resources folders searched, the program's own first; a test or host may add more.</summary>
        public static readonly List<string> Roots = new List<string> { Path.Combine(AppContext.BaseDirectory, "Resources") };

        private static IEnumerable<string> Files(string path)
        {
            foreach (string root in Roots)
            {
                string dir = Path.GetDirectoryName(Path.Combine(root, path));
                if (!Directory.Exists(dir)) continue;
                string file = Path.GetFileName(path);
                foreach (string f in Directory.GetFiles(dir).OrderBy(f => Path.GetExtension(f) == ".json" ? 0 : 1))
                    if (Path.GetFileNameWithoutExtension(f) == file && Path.GetExtension(f) != ".meta") yield return f;
            }
        }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (string.IsNullOrEmpty(path)) return null;
            string key = path + "|" + (typeof(TextAsset).IsAssignableFrom(systemTypeInstance) ? "text" : typeof(Component).IsAssignableFrom(systemTypeInstance) || systemTypeInstance == typeof(Object) || systemTypeInstance == typeof(GameObject) || typeof(ScriptableObject).IsAssignableFrom(systemTypeInstance) ? "asset" : systemTypeInstance.Name);
            if (!s_Loaded.TryGetValue(key, out Object asset) || !Object.IsAlive(asset))
            {
                asset = null;
                foreach (string file in Files(path))
                {
                    asset = LoadFile(file, path, systemTypeInstance);
                    if (asset != null) break;
                }
                if (asset == null) return null;
                s_Loaded[key] = asset;
            }
            if (asset is GameObject go && typeof(Component).IsAssignableFrom(systemTypeInstance)) return go.GetComponent(systemTypeInstance);
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }

        private static Object LoadFile(string file, string path, Type type)
        {
            string name = Path.GetFileName(path);
            if (Path.GetExtension(file) == ".json" && !typeof(TextAsset).IsAssignableFrom(type))
            {
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
                    if (AssetReader.IsAsset(doc.RootElement)) return AssetReader.Read(doc.RootElement, path);
                if (type != typeof(Object)) return null;
            }
            if (type == typeof(Object) || typeof(TextAsset).IsAssignableFrom(type))
            {
                string ext = Path.GetExtension(file);
                if (ext == ".png" || ext == ".jpg" || ext == ".wav" || ext == ".mp3" || ext == ".ogg")
                    return type == typeof(Object) ? Blank.Of(ext == ".png" || ext == ".jpg" ? typeof(Sprite) : typeof(AudioClip), name) : null;
                return new TextAsset(File.ReadAllBytes(file)) { name = name };
            }
            return Blank.Of(type, name);
        }

        public static T[] LoadAll<T>(string path) where T : Object { return LoadAll(path, typeof(T)).Cast<T>().ToArray(); }
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            var found = new List<Object>();
            foreach (string root in Roots)
            {
                string dir = Path.Combine(root, path);
                IEnumerable<string> names = Directory.Exists(dir)
                    ? Directory.GetFiles(dir).Where(f => Path.GetExtension(f) != ".meta").Select(f => Path.Combine(path, Path.GetFileNameWithoutExtension(f))).Distinct()
                    : new[] { path };
                foreach (string n in names)
                {
                    Object o = Load(n, systemTypeInstance);
                    if (o != null && !found.Contains(o)) found.Add(o);
                }
            }
            return found.ToArray();
        }

        /// <summary>
        /// Unity frees the asset's memory here, but this stub does nothing, and the object stays
        /// cached in s_Loaded.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload) { }
        /// <summary>
        /// Unity unloads assets that nothing references; this stub unloads nothing and only returns
        /// a new AsyncOperation.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
    }

    internal static class Blank
    {
        public static Object Of(Type type, string name)
        {
            if (type.IsAbstract || typeof(Component).IsAssignableFrom(type) || type == typeof(GameObject)) return null;
            if (type == typeof(Object)) type = typeof(Sprite);
            if (typeof(ScriptableObject).IsAssignableFrom(type)) { var so = ScriptableObject.CreateInstance(type); so.name = name; return so; }
            if (type == typeof(Sprite)) return Sprite.Create(new Texture2D(1, 1) { name = name }, new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f)).Named(name);
            var o = (Object)Activator.CreateInstance(type, true);
            o.name = name;
            return o;
        }

        public static T Named<T>(this T o, string name) where T : Object { o.name = name; return o; }
    }

    public class TextAsset : Object
    {
        private readonly byte[] m_Bytes;
        public TextAsset() : this("") { }
        public TextAsset(string text) { m_Bytes = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(byte[] bytes) { m_Bytes = bytes; }
        public string text { get { return Encoding.UTF8.GetString(m_Bytes); } }
        public override string ToString() { return text; }
    }

    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    /// <summary>A blank texture: it keeps its size and the colours set into it, nothing is drawn.</summary>
    public class Texture2D : Texture
    {
        private Color[] m_Pixels;
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }
        /// <summary>
        /// The format and mipmap arguments are ignored, unlike Unity, which builds the texture with
        /// them; the pixels start as default(Color).
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width; this.height = height;
            m_Pixels = new Color[Math.Max(0, width * height)];
        }
        public void SetPixel(int x, int y, Color color) { if (m_Pixels.Length > 0) m_Pixels[Mathf.Clamp(y * width + x, 0, m_Pixels.Length - 1)] = color; }
        /// <summary>
        /// Unity uploads the pixels that were set to the GPU here; this stub does nothing.
        /// </summary>
        public void Apply() { }
        /// <summary>
        /// Unity decodes PNG or JPG bytes into the texture, resizes it and returns false for data
        /// it cannot decode; here any non-empty array returns true, and the size and pixels stay
        /// unchanged.
        /// </summary>
        public bool LoadImage(byte[] data) { return data != null && data.Length > 0; }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit, name = texture?.name ?? "" };
        }
    }

    /// <summary>A blank sound: it has a name and a length, and plays nothing.</summary>
    public class AudioClip : Object
    {
        /// <summary>
        /// In Unity, AudioClip.length is read-only and comes from the clip's samples; here it can
        /// be set and defaults to one second.
        /// </summary>
        public float length { get; set; } = 1f;
    }

    public class Material : Object
    {
        private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();
        /// <summary>
        /// Unity's Material has no parameterless constructor and needs a shader or another
        /// material.
        /// </summary>
        public Material() { }
        public void SetColor(string name, Color value) { m_Values[name] = value; }
        public void SetFloat(string name, float value) { m_Values[name] = value; }
        public void SetVector(string name, Vector4 value) { m_Values[name] = value; }
    }
}
