// Stand-in for Unity's WWW, AssetBundle, Caching and Hash128. WWW sends real HTTP through
// System.Net.Http; the setting UNITY_STANDIN_HOSTS ("host=http://127.0.0.1:port;host2=...", or
// "*=..." for every host) points the hosts that the project names at the local stand-in servers.
// A downloaded asset bundle holds no art: its assets are blank objects of the asked type.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class HostMap
    {
        private static Dictionary<string, string> s_Map;

        private static Dictionary<string, string> Map
        {
            get
            {
                if (s_Map != null) return s_Map;
                s_Map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                string setting = Environment.GetEnvironmentVariable("UNITY_STANDIN_HOSTS") ?? "";
                foreach (string pair in setting.Split(';', StringSplitOptions.RemoveEmptyEntries))
                {
                    int eq = pair.IndexOf('=');
                    if (eq > 0) s_Map[pair.Substring(0, eq).Trim()] = pair.Substring(eq + 1).Trim().TrimEnd('/');
                }
                return s_Map;
            }
        }

        /// <summary>Points a host (or "*", every host) at a base URL on this machine.</summary>
        public static void Set(string host, string baseUrl) { Map[host] = baseUrl.TrimEnd('/'); }

        /// <summary>The URL that a request for the given one actually goes to.</summary>
        public static string Resolve(string url)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out Uri uri) || uri.IsFile) return url;
            if (Map.TryGetValue(uri.Host, out string target) || Map.TryGetValue("*", out target) && !uri.IsLoopback)
                return target + uri.PathAndQuery;
            return url;
        }
    }

    public class WWW : CustomYieldInstruction, IDisposable
    {
        private static readonly HttpClient s_Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private readonly Task m_Task;
        private byte[] m_Bytes = new byte[0];
        private readonly Hash128? m_BundleHash;

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            m_Task = Send(url, postData, headers);
        }
        private WWW(string url, Hash128 hash) : this(url, null, null) { m_BundleHash = hash; }

        private async Task Send(string requestUrl, byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                string target = HostMap.Resolve(requestUrl);
                if (target.StartsWith("file://"))
                {
                    m_Bytes = File.ReadAllBytes(new Uri(target).LocalPath);
                    return;
                }
                var request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, target);
                if (postData != null) request.Content = new ByteArrayContent(postData);
                if (headers != null)
                    foreach (var h in headers)
                    {
                        if (h.Key.Equals("Content-Length", StringComparison.OrdinalIgnoreCase)) continue;
                        if (h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
                        {
                            if (request.Content != null) request.Content.Headers.TryAddWithoutValidation("Content-Type", h.Value);
                        }
                        else request.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    }
                if (request.Content != null && request.Content.Headers.ContentType == null)
                    request.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                using (HttpResponseMessage response = await s_Client.SendAsync(request).ConfigureAwait(false))
                {
                    m_Bytes = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    var received = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    received["STATUS"] = "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase;
                    foreach (var h in response.Headers.Concat(response.Content.Headers)) received[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
                    responseHeaders = received;
                    if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                error = e is TaskCanceledException ? "Request timeout" : e.GetBaseException().Message;
            }
        }

        public string url { get; }
        public bool isDone { get { return m_Task.IsCompleted; } }
        /// <summary>
        /// Progress jumps straight from 0 to 1 here. Unity's WWW reports fractions while the
        /// download runs.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
        public string error { get; private set; }
        public byte[] bytes { get { return m_Bytes; } }
        public string text { get { return isDone ? Encoding.UTF8.GetString(m_Bytes) : ""; } }
        public Dictionary<string, string> responseHeaders { get; private set; } = new Dictionary<string, string>();
        public Texture2D texture { get { var t = new Texture2D(2, 2); t.LoadImage(m_Bytes); return t; } }
        /// <summary>
        /// The clip holds no audio data, only a name taken from the URL's file name. Unity decodes
        /// the downloaded sound.
        /// </summary>
        public AudioClip audioClip { get { return new AudioClip { name = Path.GetFileNameWithoutExtension(url) }; } }
        public AssetBundle assetBundle
        {
            get
            {
                if (!isDone || error != null) return null;
                if (m_BundleHash.HasValue) Caching.Remember(url, m_BundleHash.Value);
                return new AssetBundle(Path.GetFileName(new Uri(url).AbsolutePath), m_Bytes);
            }
        }

        public override bool keepWaiting { get { return !isDone; } }
        /// <summary>
        /// Dispose does nothing here, so a request still in flight carries on. Unity's Dispose
        /// aborts it.
        /// </summary>
        public void Dispose() { }

        /// <summary>
        /// This stub always downloads again, even for a url and hash that Caching already lists.
        /// Unity loads a cached version from disk instead. The pair is recorded only when
        /// assetBundle is read.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, Hash128 hash) { return new WWW(url, hash); }
        public static string EscapeURL(string s) { return Uri.EscapeDataString(s ?? "").Replace("%20", "+"); }
    }

    /// <summary>A downloaded bundle: it knows its name and hands out blank assets of the asked type under any name.</summary>
    public class AssetBundle : Object
    {
        private static readonly List<AssetBundle> s_Loaded = new List<AssetBundle>();
        private readonly byte[] m_Data;
        private readonly Dictionary<string, Object> m_Assets = new Dictionary<string, Object>();

        internal AssetBundle(string bundleName, byte[] data) { name = bundleName; m_Data = data; s_Loaded.Add(this); }
        public T LoadAsset<T>(string assetName) where T : Object { return LoadAsset(assetName, typeof(T)) as T; }
        public Object LoadAsset(string assetName, Type type)
        {
            if (m_Destroyed) return null;
            string key = assetName + "|" + type.Name;
            if (!m_Assets.TryGetValue(key, out Object asset)) m_Assets[key] = asset = Blank.Of(type, Path.GetFileNameWithoutExtension(assetName));
            return asset;
        }
        /// <summary>
        /// Only the main asset comes back, as a one-element array. Unity also returns the asset's
        /// sub-assets.
        /// </summary>
        public T[] LoadAssetWithSubAssets<T>(string assetName) where T : Object { T a = LoadAsset<T>(assetName); return a == null ? new T[0] : new[] { a }; }
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects) foreach (Object o in m_Assets.Values) if (IsAlive(o)) o.DestroyNow();
            m_Assets.Clear();
            s_Loaded.Remove(this);
        }
    }

    /// <summary>The bundle cache: which URL and hash were downloaded, kept in a file under temporaryCachePath.</summary>
    public static class Caching
    {
        private static string FilePath { get { return Path.Combine(Application.temporaryCachePath, "bundle-cache.txt"); } }
        private static HashSet<string> Entries
        {
            get { return File.Exists(FilePath) ? new HashSet<string>(File.ReadAllLines(FilePath)) : new HashSet<string>(); }
        }

        internal static void Remember(string url, Hash128 hash)
        {
            HashSet<string> entries = Entries;
            if (entries.Add(url + " " + hash)) File.WriteAllLines(FilePath, entries);
        }

        public static bool IsVersionCached(string url, Hash128 hash) { return Entries.Contains(url + " " + hash); }
    }

    public struct Hash128 : IEquatable<Hash128>
    {
        private readonly uint m_U0, m_U1, m_U2, m_U3;
        public Hash128(uint u0, uint u1, uint u2, uint u3) { m_U0 = u0; m_U1 = u1; m_U2 = u2; m_U3 = u3; }

        /// <summary>Reads up to 32 hex digits, as Unity does; other characters end the read.</summary>
        public static Hash128 Parse(string hashString)
        {
            var words = new uint[4];
            string hex = new string((hashString ?? "").TakeWhile(Uri.IsHexDigit).Take(32).ToArray()).PadRight(32, '0');
            for (int i = 0; i < 4; i++) words[i] = Convert.ToUInt32(hex.Substring(i * 8, 8), 16);
            return new Hash128(words[0], words[1], words[2], words[3]);
        }

        public override string ToString() { return string.Format("{0:x8}{1:x8}{2:x8}{3:x8}", m_U0, m_U1, m_U2, m_U3); }
        public bool Equals(Hash128 other) { return m_U0 == other.m_U0 && m_U1 == other.m_U1 && m_U2 == other.m_U2 && m_U3 == other.m_U3; }
        public override bool Equals(object obj) { return obj is Hash128 h && Equals(h); }
        public override int GetHashCode() { return (int)(m_U0 ^ m_U1 ^ m_U2 ^ m_U3); }
    }
}
