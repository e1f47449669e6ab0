// Stands in for the analytics collector that 001 EventManager.cs posts batches to at /v2/magic.php.
// It keeps every batch in memory for tests to read, and answers with the id ("jalnodor_id") that the
// first-launch "fl" event waits for: the id the client already sent as user.mid, else one given to
// the device id (user.did) the first time it is seen.
using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;

namespace StandIn.Servers
{
    public sealed partial class AnalyticsService
    {
        private readonly StandInServers _servers;
        private readonly List<string> _batches = new List<string>();
        private readonly List<JsonObject> _events = new List<JsonObject>();
        private readonly Dictionary<string, string> _idsByDevice = new Dictionary<string, string>();

        internal AnalyticsService(StandInServers servers) => _servers = servers;

        /// <summary>Raw bodies of the batches received, in order.</summary>
        public IReadOnlyList<string> Batches { get { lock (_servers.Gate) return _batches.ToArray(); } }

        /// <summary>Every event received, in order, each a copy of the event object ("n" is its name).</summary>
        public IReadOnlyList<JsonObject> Events
        {
            get { lock (_servers.Gate) return _events.ConvertAll(e => (JsonObject)e.DeepClone()).ToArray(); }
        }

        // Request (EventManager.constructRequestData): {token, user:{mid, did, ...}, events:[{n, ...}]}.
        // A success is any JSON object; for "fl" it must hold "jalnodor_id" (EventManager.handleResponse).
        internal Reply Handle(Request request)
        {
            if (request.Json is not JsonObject body) return Reply.Error(400, "expected a JSON object");
            var user = body["user"] as JsonObject;
            string mid = Text(user?["mid"]);
            string did = Text(user?["did"]) ?? "";
            string id;
            lock (_servers.Gate)
            {
                _batches.Add(request.Body);
                if (body["events"] is JsonArray events)
                    foreach (var e in events)
                        if (e is JsonObject evt) _events.Add((JsonObject)evt.DeepClone());
                if (string.IsNullOrEmpty(mid) && !_idsByDevice.TryGetValue(did, out mid))
                {
                    mid = "m" + Guid.NewGuid().ToString("N").Substring(0, 16);
                    _idsByDevice[did] = mid;
                }
                id = mid;
            }
            return Reply.Json(new JsonObject { ["success"] = true, ["jalnodor_id"] = id });
        }

        private static string Text(JsonNode node) =>
            node is JsonValue v && v.TryGetValue(out string s) ? s : null;
    }
}
