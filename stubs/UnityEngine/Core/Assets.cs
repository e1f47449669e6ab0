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
        public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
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

        public static void UnloadAsset(Object assetToUnload) { }
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return new ResourceRequest(Load(path, typeof(T))); }
        public static ResourceRequest LoadAsync(string path) { return new ResourceRequest(Load(path)); }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal ResourceRequest(Object asset) { this.asset = asset; }
        public Object asset { get; }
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
        public byte[] bytes { get { return m_Bytes; } }
        public override string ToString() { return text; }
    }

    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureWrapMode { Repeat, Clamp }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; }
        public TextureWrapMode wrapMode { get; set; }
    }

    /// <summary>A blank texture: it keeps its size and the colours set into it, nothing is drawn.</summary>
    public class Texture2D : Texture
    {
        private Color[] m_Pixels;
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width; this.height = height;
            m_Pixels = new Color[Math.Max(0, width * height)];
        }
        public static Texture2D whiteTexture { get { var t = new Texture2D(4, 4); return t; } }
        public Color GetPixel(int x, int y) { return m_Pixels.Length == 0 ? Color.clear : m_Pixels[Mathf.Clamp(y * width + x, 0, m_Pixels.Length - 1)]; }
        public Color[] GetPixels() { return (Color[])m_Pixels.Clone(); }
        public void SetPixel(int x, int y, Color color) { if (m_Pixels.Length > 0) m_Pixels[Mathf.Clamp(y * width + x, 0, m_Pixels.Length - 1)] = color; }
        public void SetPixels(Color[] colors) { m_Pixels = (Color[])colors.Clone(); }
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public bool LoadImage(byte[] data) { return data != null && data.Length > 0; }
        public byte[] EncodeToPNG() { return new byte[0]; }
        public void Resize(int w, int h) { width = w; height = h; m_Pixels = new Color[w * h]; }
    }

    public class RenderTexture : Texture { }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Rect textureRect { get { return rect; } }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;
        public Vector4 border { get; private set; }
        public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0)); } }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit, name = texture?.name ?? "" };
        }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
        {
            Sprite s = Create(texture, rect, pivot, pixelsPerUnit);
            s.border = border;
            return s;
        }
    }

    public enum SpriteMeshType { FullRect, Tight }

    public struct Bounds
    {
        public Vector3 center, size;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
        public Vector3 extents { get { return size * 0.5f; } }
        public Vector3 min { get { return center - extents; } }
        public Vector3 max { get { return center + extents; } }
    }

    /// <summary>A blank sound: it has a name and a length, and plays nothing.</summary>
    public class AudioClip : Object
    {
        public float length { get; set; } = 1f;
        public int samples { get; set; }
        public int channels { get; set; } = 1;
        public int frequency { get; set; } = 44100;
        public bool LoadAudioData() { return true; }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, length = (float)lengthSamples / frequency };
        }
    }

    public class Shader : Object
    {
        public static Shader Find(string name) { return new Shader { name = name }; }
        public static int PropertyToID(string name) { return name.GetHashCode(); }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();
        public Material() { }
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source?.shader; color = source?.color ?? Color.white; }
        public Shader shader { get; set; }
        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get; set; }
        public void SetColor(string name, Color value) { m_Values[name] = value; }
        public Color GetColor(string name) { return m_Values.TryGetValue(name, out object v) ? (Color)v : Color.white; }
        public void SetFloat(string name, float value) { m_Values[name] = value; }
        public float GetFloat(string name) { return m_Values.TryGetValue(name, out object v) ? (float)v : 0f; }
        public void SetTexture(string name, Texture value) { m_Values[name] = value; }
        public void SetVector(string name, Vector4 value) { m_Values[name] = value; }
        public bool HasProperty(string name) { return true; }
    }

    public class Font : Object
    {
        public int fontSize { get; set; } = 14;
    }
}
