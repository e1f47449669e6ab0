// Stands in for the analytics service's user-type endpoints that 006 UserTypeManager.cs calls: the
// tags of each user type (GET /v2/tags.php), the categories of a game (GET
// /v2/userTypeCategories.py?game=...) and the type detection (POST /v2/userType.py). Categories and
// types come from data/usertypes.json; a type is detected when every one of its tags,
// "category:class", is among the classes the client sent.
using System.Collections.Generic;
using System.IO;
using System.Text.Json.Nodes;

namespace StandIn.Servers
{
    public sealed partial class AnalyticsService
    {
        private readonly List<JsonObject> _userTypeRequests = new List<JsonObject>();
        private JsonObject _userTypeData;

        /// <summary>Bodies posted to the type detection, in order.</summary>
        public IReadOnlyList<JsonObject> UserTypeRequests
        {
            get { lock (_servers.Gate) return _userTypeRequests.ConvertAll(e => (JsonObject)e.DeepClone()).ToArray(); }
        }

        private JsonObject UserTypeData =>
            _userTypeData ??= (JsonObject)JsonNode.Parse(File.ReadAllText(Path.Combine(_servers.ContentRoot, "data", "usertypes.json")));

        // UserTypeManager.DetermineTags reads {typeName: {"tags": [...]}}.
        internal Reply Tags(Request request)
        {
            var answer = new JsonObject();
            foreach (var type in (JsonObject)UserTypeData["types"])
                answer[type.Key] = new JsonObject { ["tags"] = type.Value["tags"].DeepClone() };
            return Reply.Json(answer);
        }

        // CategoryParser.ParseCategories reads {category: {style, action, classes, percent_delta}}.
        internal Reply Categories(Request request)
        {
            request.Query.TryGetValue("game", out string game);
            if (UserTypeData["categories"][game ?? ""] is not JsonObject categories)
                return Reply.Error(404, "no categories for game " + game);
            return Reply.Json(categories.DeepClone());
        }

        // Request (UserTypeManager.SendUserClasses): {token, version, tags, userInfo{mid, did}, userclasses}
        // where a class is a string or an array of strings. Reply read: {result, usertype: [{name, url}]}.
        internal Reply DetectType(Request request)
        {
            if (request.Json is not JsonObject body || body["userclasses"] is not JsonObject classes)
                return Reply.Json(new JsonObject { ["result"] = "error", ["error"] = "no userclasses" });
            lock (_servers.Gate) _userTypeRequests.Add((JsonObject)body.DeepClone());
            var sent = new HashSet<string>();
            foreach (var category in classes)
                if (category.Value is JsonArray several) foreach (var c in several) sent.Add(category.Key + ":" + (string)c);
                else sent.Add(category.Key + ":" + (string)category.Value);
            var found = new JsonArray();
            foreach (var type in (JsonObject)UserTypeData["types"])
            {
                bool all = true;
                foreach (var tag in (JsonArray)type.Value["tags"]) all &= sent.Contains((string)tag);
                if (all) found.Add(new JsonObject { ["name"] = type.Key, ["url"] = (string)type.Value["url"] });
            }
            return Reply.Json(new JsonObject { ["result"] = "success", ["usertype"] = found });
        }
    }
}
