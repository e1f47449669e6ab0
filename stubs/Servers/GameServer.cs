// Stands in for the game server that 006 GameServerService.cs talks to (base URL from the manifest's
// squash.gameConfigs). This file: the dispatch of /ts, /users/..., /custom/... and /leaders/..., the
// users and sessions (MCS-INSTALL-ID header), storage, bank, xp, friends and messages. Everything is
// kept in memory and every answer is built from what was sent; "success" is always a JSON boolean and
// "timestamp" a number of seconds (AbstractGameServerResponse.cs). Signatures are not checked.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace StandIn.Servers
{
    public sealed partial class GameServer
    {
        private sealed class User
        {
            public string Id, Token, FacebookId;
            public bool IsAI;
            public readonly Dictionary<string, (long Time, JsonNode Data)> Storage = new Dictionary<string, (long, JsonNode)>();
            public readonly Dictionary<string, long> Bank = new Dictionary<string, long>();
            public readonly Dictionary<string, long> Xp = new Dictionary<string, long>();
            public readonly HashSet<string> Friends = new HashSet<string>();
            public readonly Dictionary<string, List<JsonObject>> Inboxes = new Dictionary<string, List<JsonObject>>();
        }

        private readonly StandInServers _servers;
        private readonly Dictionary<string, User> _users = new Dictionary<string, User>();
        private readonly Dictionary<string, string> _userByInstall = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _userByFacebook = new Dictionary<string, string>();
        private long _messageCounter;

        internal GameServer(StandInServers servers)
        {
            _servers = servers;
            LoadSeeds();
        }

        internal static long Now() => DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        internal Reply Handle(Request request)
        {
            lock (_servers.Gate)
            {
                string[] s = request.Segments;
                Reply reply = s[0] switch
                {
                    "ts" when s.Length == 1 => Ok(new JsonObject()),
                    "users" => Users(request, s),
                    "custom" when s.Length >= 3 => Custom(request, s[2]),
                    "leaders" => Leaders(request, s),
                    _ => null,
                };
                return reply ?? Reply.Error(404, "no such endpoint: " + request.Method + " " + request.Path);
            }
        }

        /// <summary>A success: the given keys plus success=true and the server time.</summary>
        internal static Reply Ok(JsonObject body)
        {
            body["success"] = true;
            body["timestamp"] = Now();
            return Reply.Json(body);
        }

        private Reply Users(Request r, string[] s)
        {
            bool post = r.Method == "POST";
            if (s.Length == 2 && post && s[1] == "identify") return Identify(r);
            if (s.Length == 2 && post && s[1] == "logout") return Ok(new JsonObject { ["user_id"] = Str(r.Fields["user_id"]) });
            if (s.Length == 3 && post && s[1] == "login" && s[2] == "facebook") return LoginFacebook(r);
            if (s.Length == 3 && post && s[1] == "connected_accounts" && s[2] == "facebook")
            {
                var body = new JsonObject();
                if (_userByFacebook.TryGetValue(Str(r.Fields["token"]) ?? "", out string linked)) body["user_id"] = linked;
                return Ok(body);
            }
            if (s.Length < 3) return null;
            if (!_users.TryGetValue(s[1], out User user)) return Reply.Error(404, "no such user: " + s[1]);
            string what = s[2], rest = s.Length > 3 ? s[3] : null;
            switch (what)
            {
                case "storage" when s.Length == 4:
                    if (post) user.Storage[rest] = (Now(), r.Fields["storage_data"]?.DeepClone());
                    return Storage(user, rest);
                case "bank" when s.Length == 3 || (post && rest == "add" && s.Length == 4):
                    if (post) Change(user.Bank, r.Fields["changes"] as JsonObject, rest == "add");
                    return Ok(new JsonObject { ["user_id"] = user.Id, ["bank"] = Strings(user.Bank) });
                case "xp" when s.Length == 3 || (post && rest == "add" && s.Length == 4):
                    if (post) Change(user.Xp, r.Fields["changes"] as JsonObject, rest == "add");
                    return Ok(new JsonObject { ["user_id"] = user.Id, ["xp"] = Strings(user.Xp) });
                case "friends" when s.Length == 3 && !post:
                    return Ok(new JsonObject { ["friends"] = new JsonArray(user.Friends.Select(FriendEntry).ToArray()) });
                case "friends" when post && rest == "add" && s.Length == 4:
                    return AddFriends(user, r.Fields["friend_ids"] as JsonArray);
                case "connected_accounts" when post && rest == "peers" && s.Length == 4:
                    var peers = new JsonObject();
                    foreach (string peer in Texts(r.Fields["peer_ids"]))
                    {
                        string fb = _users.TryGetValue(peer, out User p) ? p.FacebookId : null;
                        peers[peer] = fb == null ? new JsonArray() : new JsonArray(fb);
                    }
                    return Ok(new JsonObject { ["peers"] = peers });
                case "messages" when s.Length >= 4:
                    return Messages(r, user, rest, s.Length > 4 ? s[4] : null);
            }
            return null;
        }

        // POST /users/identify: the MCS-INSTALL-ID header names the install; empty or unknown gives a
        // new user. The answer carries the install id back in the same header (LoginResponse.cs).
        private Reply Identify(Request r)
        {
            string install = r.Header("MCS-INSTALL-ID");
            if (string.IsNullOrEmpty(install)) install = NewId("i", 24);
            if (!_userByInstall.TryGetValue(install, out string userId))
            {
                userId = NewUser().Id;
                _userByInstall[install] = userId;
            }
            return Login(_users[userId], install);
        }

        // POST /users/login/facebook {token, user_id?, force_overwrite?}. The access token stands for
        // the Facebook user (its text is taken as the Facebook id). A given user_id is linked to it when
        // the token is not linked yet or force_overwrite is true; otherwise the linked user logs in,
        // and a token seen for the first time gets a new user.
        private Reply LoginFacebook(Request r)
        {
            string token = Str(r.Fields["token"]);
            if (string.IsNullOrEmpty(token)) return Reply.Error(400, "token missing");
            string merge = Str(r.Fields["user_id"]);
            bool force = r.Fields["force_overwrite"] is JsonValue f && f.TryGetValue(out bool b) && b;
            _userByFacebook.TryGetValue(token, out string linked);
            string target;
            if (merge != null && _users.ContainsKey(merge) && (linked == null || force)) target = merge;
            else target = linked ?? NewUser().Id;
            if (linked != null && linked != target) _users[linked].FacebookId = null;
            _userByFacebook[token] = target;
            _users[target].FacebookId = token;
            string install = r.Header("MCS-INSTALL-ID");
            if (string.IsNullOrEmpty(install)) install = NewId("i", 24);
            _userByInstall[install] = target;
            return Login(_users[target], install);
        }

        private static Reply Login(User user, string install)
        {
            Reply reply = Ok(new JsonObject { ["user_id"] = user.Id, ["user_token"] = user.Token });
            reply.Headers["MCS-INSTALL-ID"] = install;
            return reply;
        }

        private User NewUser(string id = null)
        {
            var user = new User { Id = id ?? NewId("u", 12), Token = NewId("t", 32) };
            _users[user.Id] = user;
            return user;
        }

        private static string NewId(string prefix, int length) => prefix + Guid.NewGuid().ToString("N").Substring(0, length);

        // BulkStorageResponse.cs reads user_id, item_name, data_timestamp (or null), storage_data (or null).
        private static Reply Storage(User user, string name)
        {
            bool has = user.Storage.TryGetValue(name, out var item);
            return Ok(new JsonObject
            {
                ["user_id"] = user.Id,
                ["item_name"] = name,
                ["data_timestamp"] = has ? item.Time.ToString() : null,
                ["storage_data"] = has ? item.Data?.DeepClone() : null,
            });
        }

        private static void Change(Dictionary<string, long> values, JsonObject changes, bool add)
        {
            if (changes == null) return;
            foreach (var change in changes)
            {
                long amount = Long(change.Value) ?? 0;
                values[change.Key] = add && values.TryGetValue(change.Key, out long old) ? old + amount : amount;
            }
        }

        // Bank and xp values go out as strings of numbers (DictionaryStoragetResponse.cs).
        private static JsonObject Strings(Dictionary<string, long> values)
        {
            var result = new JsonObject();
            foreach (var pair in values) result[pair.Key] = pair.Value.ToString();
            return result;
        }

        // GetFriendsResponse.cs: friends [{user_id, batch:{users:{details, bank, xp}}}], all string maps.
        private JsonNode FriendEntry(string friendId)
        {
            User friend = _users[friendId];
            return new JsonObject
            {
                ["user_id"] = friend.Id,
                ["batch"] = new JsonObject
                {
                    ["users"] = new JsonObject
                    {
                        ["details"] = new JsonObject { ["facebook_id"] = friend.FacebookId ?? "" },
                        ["bank"] = Strings(friend.Bank),
                        ["xp"] = Strings(friend.Xp),
                    },
                },
            };
        }

        // POST /users/{id}/friends/add {friend_ids:[facebook ids], third_party_type}: the ids that
        // belong to known users become friends both ways; AddFacebookFriendsResponse.cs reads
        // friends [{user_id, facebook_id}].
        private Reply AddFriends(User user, JsonArray facebookIds)
        {
            var found = new JsonArray();
            foreach (string fb in Texts(facebookIds))
            {
                if (!_userByFacebook.TryGetValue(fb, out string friendId) || friendId == user.Id) continue;
                user.Friends.Add(friendId);
                _users[friendId].Friends.Add(user.Id);
                found.Add(new JsonObject { ["user_id"] = friendId, ["facebook_id"] = fb });
            }
            return Ok(new JsonObject { ["friends"] = found });
        }

        // A message in the recipient's inbox of that type, from a user (or a tournament), stamped now.
        private void Deliver(User recipient, string type, string from, JsonNode data, string action)
        {
            if (!recipient.Inboxes.TryGetValue(type, out var inbox)) recipient.Inboxes[type] = inbox = new List<JsonObject>();
            inbox.Add(new JsonObject
            {
                ["user_id"] = from,
                ["timestamp"] = Now().ToString(),
                ["id"] = "msg" + (++_messageCounter),
                ["data"] = data,
                ["action"] = action,
            });
        }

        // /users/{id}/messages/{type}: GET (?since_timestamp=N), POST .../send, POST .../delete.
        // MessagesResponses.cs reads messages [{user_id, timestamp, id, data, action}], strings but data.
        private Reply Messages(Request r, User user, string type, string verb)
        {
            SendEndedTournamentMessages();
            if (!user.Inboxes.TryGetValue(type, out var inbox)) user.Inboxes[type] = inbox = new List<JsonObject>();
            if (verb == null && r.Method == "GET")
            {
                long since = r.Query.TryGetValue("since_timestamp", out string v) && long.TryParse(v, out long n) ? n : 0;
                var list = inbox.Where(m => long.Parse((string)m["timestamp"]) > since).Select(m => m.DeepClone()).ToArray();
                return Ok(new JsonObject { ["messages"] = new JsonArray(list) });
            }
            if (verb == "send" && r.Method == "POST")
            {
                foreach (string to in Texts(r.Fields["recipient_user_ids"]))
                {
                    if (_users.TryGetValue(to, out User recipient)) Deliver(recipient, type, user.Id, r.Fields["data"]?.DeepClone(), Str(r.Fields["action"]) ?? "");
                }
                return Ok(new JsonObject());
            }
            if (verb == "delete" && r.Method == "POST")
            {
                string id = Str(r.Fields["message_id"]);
                inbox.RemoveAll(m => (string)m["id"] == id);
                return Ok(new JsonObject());
            }
            return null;
        }

        // ---- small JSON helpers ----

        internal static string Str(JsonNode node)
        {
            if (node is not JsonValue v) return null;
            if (v.TryGetValue(out string s)) return s;
            return node.ToJsonString();
        }

        internal static long? Long(JsonNode node)
        {
            if (node is not JsonValue v) return null;
            if (v.TryGetValue(out long l)) return l;
            if (v.TryGetValue(out double d)) return (long)d;
            if (v.TryGetValue(out string s) && double.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d)) return (long)d;
            return null;
        }

        internal static IEnumerable<string> Texts(JsonNode node) =>
            node is JsonArray a ? a.Select(Str).Where(x => x != null).ToList() : new List<string>();
    }
}
