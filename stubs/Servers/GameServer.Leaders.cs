// Stands in for the game server's tournaments and leaderboards: /leaders/... (006 TournamentManager.cs
// and the *Tournament*Request.cs / GetPlayersLeaderboardScoreRequest.cs files) and the tournament
// details under /custom/{key}/tournament. Tournaments come from data/tournaments.json; their start
// and end are set relative to when the server started.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;

namespace StandIn.Servers
{
    public sealed partial class GameServer
    {
        private sealed class Tournament
        {
            public string Id;
            public JsonObject Details;
            public readonly HashSet<string> Registered = new HashSet<string>();
            // leaderboard id ("scores", "streaks", "personalgoaltiers") -> user id -> value
            public readonly Dictionary<string, Dictionary<string, long>> Boards = new Dictionary<string, Dictionary<string, long>>();
            public bool Ended;

            // The players with a score, highest first (ties by user id): index + 1 is the rank.
            public List<KeyValuePair<string, long>> Ranked() =>
                (Boards.GetValueOrDefault("scores") ?? new Dictionary<string, long>())
                    .OrderByDescending(p => p.Value).ThenBy(p => p.Key, StringComparer.Ordinal).ToList();
        }

        // Once a tournament has ended, each player on its scores board gets one "tournament_end" message in
        // the default inbox, data {id, name, icon, rank} (InboxModel.RetrieveTournamentMessages reads it as a
        // TournamentResultsMessageModel; the rank picks the tier whose reward ShowTournamentRewardActionCommand pays).
        private void SendEndedTournamentMessages()
        {
            long now = Now();
            foreach (Tournament t in _tournaments.Values.Where(t => !t.Ended && (long)t.Details["endTime"] < now))
            {
                t.Ended = true;
                List<KeyValuePair<string, long>> ranked = t.Ranked();
                for (int i = 0; i < ranked.Count; i++)
                    if (_users.TryGetValue(ranked[i].Key, out User user))
                        Deliver(user, "default", t.Id, new JsonObject { ["id"] = t.Id, ["name"] = Str(t.Details["tournamentName"]) ?? t.Id, ["icon"] = "", ["rank"] = i + 1 }, "tournament_end");
            }
        }

        private readonly Dictionary<string, Tournament> _tournaments = new Dictionary<string, Tournament>();

        private void LoadTournaments(string file)
        {
            long now = Now();
            foreach (JsonObject seed in JsonNode.Parse(File.ReadAllText(file)).AsArray())
            {
                var details = (JsonObject)seed["details"].DeepClone();
                details["startTime"] = now - (Long(seed["startedSecondsAgo"]) ?? 0);
                details["endTime"] = now + (Long(seed["endsInSeconds"]) ?? 0);
                string id = Str(seed["tournament_id"]);
                _tournaments[id] = new Tournament { Id = id, Details = details };
            }
        }

        private Reply Leaders(Request r, string[] s)
        {
            bool post = r.Method == "POST";
            if (s.Length >= 2 && s[1] == "tournaments")
            {
                // GET /leaders/tournaments -> tournaments [{tournament_id}] (GetAvailableTournamentsResponse.cs)
                if (s.Length == 2 && !post)
                {
                    long now = Now();
                    var open = _tournaments.Values.Where(t => (long)t.Details["endTime"] >= now)
                        .Select(t => (JsonNode)new JsonObject { ["tournament_id"] = t.Id }).ToArray();
                    return Ok(new JsonObject { ["tournaments"] = new JsonArray(open) });
                }
                // GET /leaders/tournaments/user/{uid} -> user_tournament_scores {tid: {...}} (keys are read)
                if (s.Length == 4 && s[2] == "user" && !post)
                {
                    var joined = new JsonObject();
                    foreach (Tournament t in _tournaments.Values.Where(t => t.Registered.Contains(s[3])))
                    {
                        var scores = new JsonObject();
                        foreach (string board in new[] { "scores", "streaks", "personalgoaltiers" })
                            scores[board] = Value(t, board, s[3]).ToString();
                        joined[t.Id] = scores;
                    }
                    return Ok(new JsonObject { ["user_tournament_scores"] = joined });
                }
                if (s.Length == 5 && _tournaments.TryGetValue(s[2], out Tournament tournament))
                {
                    // POST /leaders/tournaments/{tid}/register_user/{uid} (RegisterForTournamentResponse: success)
                    if (s[3] == "register_user" && post)
                    {
                        tournament.Registered.Add(s[4]);
                        return Ok(new JsonObject());
                    }
                    // GET /leaders/tournaments/{tid}/scores/{uid} -> leaderboard [{uid: "points"}], tournament_id,
                    // subgame_id (GetTournamentLeaderboardResponse.cs), highest first.
                    if (s[3] == "scores" && !post)
                    {
                        var rows = tournament.Ranked().Select(p => (JsonNode)new JsonObject { [p.Key] = p.Value.ToString() }).ToArray();
                        return Ok(new JsonObject
                        {
                            ["leaderboard"] = new JsonArray(rows),
                            ["tournament_id"] = tournament.Id,
                            ["subgame_id"] = tournament.Id,
                        });
                    }
                }
                if (s.Length >= 3 && !_tournaments.ContainsKey(s[2])) return Reply.Error(404, "no such tournament: " + s[2]);
                return null;
            }
            // GET or POST /leaders/{tid}/{leaderboard}/{uid}: the player's value on one leaderboard.
            // GET reads score as a string (GetPlayersLeaderboardScoreResponse.cs), POST {user_score}
            // reads it as a number (PostTournamentScoreResponse.cs); both read user_id, subgame_id and
            // leaderboard_id.
            if (s.Length == 4)
            {
                if (!_tournaments.TryGetValue(s[1], out Tournament t)) return Reply.Error(404, "no such tournament: " + s[1]);
                string board = s[2], user = s[3];
                if (post)
                {
                    if (!t.Boards.TryGetValue(board, out var values)) t.Boards[board] = values = new Dictionary<string, long>();
                    values[user] = Long(r.Fields["user_score"]) ?? 0;
                }
                long value = Value(t, board, user);
                return Ok(new JsonObject
                {
                    ["score"] = post ? JsonValue.Create(value) : JsonValue.Create(value.ToString()),
                    ["user_id"] = user,
                    ["subgame_id"] = t.Id,
                    ["leaderboard_id"] = board,
                });
            }
            return null;
        }

        private static long Value(Tournament t, string board, string user) =>
            t.Boards.TryGetValue(board, out var values) && values.TryGetValue(user, out long v) ? v : 0;

        // GET /custom/{key}/tournament?ids=a,b -> tournaments {id: TournamentModel} for the known ids.
        private Reply TournamentDetails(string ids)
        {
            var found = new JsonObject();
            foreach (string id in ids.Split(',', StringSplitOptions.RemoveEmptyEntries))
                if (_tournaments.TryGetValue(id, out Tournament t)) found[id] = t.Details.DeepClone();
            return Ok(new JsonObject { ["tournaments"] = found });
        }
    }
}
