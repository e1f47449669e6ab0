// Stands in for the manifest (remote configuration) service that 002 Manifest.cs posts to at
// /v4/manifests. It serves data/manifest.json, with every "{base}" replaced by this server's base URL,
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

        /// <summary>The manifest text as served (placeholders replaced).</summary>
        public string Text { get; }

        /// <summary>Lower-case hex SHA-256 of Text.</summary>
        public string Hash { get; }

        internal ManifestService(StandInServers servers)
        {
            string file = Path.Combine(servers.ContentRoot, "data", "manifest.json");
            Text = File.ReadAllText(file).Replace(BasePlaceholder, servers.BaseUrl);
            JsonNode.Parse(Text); // fail early on a broken data file
            Hash = Convert.ToHexStringLower(SHA256.HashData(Encoding.UTF8.GetBytes(Text)));
        }

        // Request (Manifest.cs ConstructRequestData): {token, ver, api, saved_hash, usertypes?, usertype_hashes?}.
        // Response keys read (Manifest.cs HandleResponse): timestamp (integer seconds), new_manifest,
        // and with a new manifest also manifest and manifest_hash.
        internal Reply Handle(Request request)
        {
            if (request.Json is not JsonObject fields) return Reply.Error(400, "expected a JSON object");
            string savedHash = fields["saved_hash"] is JsonValue v && v.TryGetValue(out string s) ? s : null;
            bool isNew = savedHash != Hash;
            var answer = new JsonObject
            {
                ["timestamp"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                ["new_manifest"] = isNew,
            };
            if (isNew)
            {
                answer["manifest"] = JsonNode.Parse(Text);
                answer["manifest_hash"] = Hash;
            }
            return Reply.Json(answer);
        }
    }
}
