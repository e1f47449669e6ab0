// Stands in for the manifest (remote configuration) service that 002 Manifest.cs posts to at
// /v4/manifests. It serves data/manifest.json (or the file the setting STANDIN_MANIFEST names), with every "{base}" replaced by this server's base URL,
// and answers new_manifest=false when the client's saved_hash already matches.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace StandIn.Servers
{
    public sealed class ManifestService
    {
        public const string BasePlaceholder = "{base}";

        /// <summary>The setting that names another manifest data file; the file is read anew for each request, so an edit is a new manifest.</summary>
        public const string FileVariable = "STANDIN_MANIFEST";

        private readonly StandInServers _servers;
        private readonly string _file;

        /// <summary>The manifest text as served (placeholders replaced).</summary>
        public string Text => File.ReadAllText(_file).Replace(BasePlaceholder, _servers.BaseUrl);

        /// <summary>Lower-case hex SHA-256 of Text.</summary>
        public string Hash => HashOf(Text);

        internal ManifestService(StandInServers servers)
        {
            _servers = servers;
            _file = Environment.GetEnvironmentVariable(FileVariable);
            if (string.IsNullOrEmpty(_file)) _file = Path.Combine(servers.ContentRoot, "data", "manifest.json");
            JsonNode.Parse(Text); // fail early on a broken data file
        }

        private static string HashOf(string text) => Convert.ToHexStringLower(SHA256.HashData(Encoding.UTF8.GetBytes(text)));

        // Request (Manifest.cs ConstructRequestData): {token, ver, api, saved_hash, usertypes?, usertype_hashes?}.
        // Response keys read (Manifest.cs HandleResponse): timestamp (integer seconds), new_manifest,
        // and with a new manifest also manifest and manifest_hash.
        internal Reply Handle(Request request)
        {
            if (request.Json is not JsonObject fields) return Reply.Error(400, "expected a JSON object");
            string savedHash = fields["saved_hash"] is JsonValue v && v.TryGetValue(out string s) ? s : null;
            string text = Text, hash = HashOf(text);
            bool isNew = savedHash != hash;
            var answer = new JsonObject
            {
                ["timestamp"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                ["new_manifest"] = isNew,
            };
            if (isNew)
            {
                answer["manifest"] = JsonNode.Parse(text);
                answer["manifest_hash"] = hash;
            }
            return Reply.Json(answer);
        }
    }
}
