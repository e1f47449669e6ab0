// Stands in for the game server's custom game endpoints under /custom/{gameKey}/ (006
// AbstractCustomSquashRequest.cs): find matches, match details, posted recordings, answer scoring,
// disputes and tournament details. Rounds (lists of categories with allowed letters and answers) and
// the AI opponents come from data/rounds.json; tournaments from data/tournaments.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;

namespace StandIn.Servers
{
    public sealed partial class GameServer
    {
        private sealed class Category
        {
            public string QuestionId, Title, Description, Letters;
            public List<string> Answers;
        }

        private sealed class ListSeed
        {
            public string ListId, Title, LetterListId;
            public JsonArray Colours;
            public List<Category> Categories;
        }

        private sealed class Match
        {
            public string Id;
            public List<ListSeed> Lists;
            public ListSeed Bonus;
            public int AnswersPerCategory;
            public double TimeLimit;
            public bool PowerUps;
            public readonly Dictionary<string, JsonNode> Recordings = new Dictionary<string, JsonNode>();
        }

        private readonly List<ListSeed> _lists = new List<ListSeed>();
        private readonly Dictionary<string, Category> _categories = new Dictionary<string, Category>();
        private readonly List<(int Max, string Name)> _rarities = new List<(int, string)>();
        private readonly Dictionary<string, double> _aiSkill = new Dictionary<string, double>();
        private readonly Dictionary<string, Match> _matches = new Dictionary<string, Match>();
        private readonly List<JsonObject> _disputes = new List<JsonObject>();
        private int _matchCounter;

        /// <summary>Disputes received (the posted fields), in order.</summary>
        public IReadOnlyList<JsonObject> Disputes
        {
            get { lock (_servers.Gate) return _disputes.ConvertAll(d => (JsonObject)d.DeepClone()).ToArray(); }
        }

        private void LoadSeeds()
        {
            string dir = Path.Combine(_servers.ContentRoot, "data");
            var rounds = JsonNode.Parse(File.ReadAllText(Path.Combine(dir, "rounds.json"))).AsObject();
            foreach (JsonObject list in rounds["lists"].AsArray())
            {
                var seed = new ListSeed
                {
                    ListId = Str(list["listID"]),
                    Title = Str(list["title"]),
                    LetterListId = Str(list["letterListID"]) ?? "",
                    Colours = (JsonArray)list["colourList"]?.DeepClone() ?? new JsonArray(),
                    Categories = new List<Category>(),
                };
                foreach (JsonObject c in list["categories"].AsArray())
                {
                    var category = new Category
                    {
                        QuestionId = Str(c["questionID"]),
                        Title = Str(c["title"]),
                        Description = Str(c["description"]) ?? "",
                        Letters = Str(c["letterRanges"]),
                        Answers = Texts(c["answers"]).ToList(),
                    };
                    seed.Categories.Add(category);
                    _categories[category.QuestionId] = category;
                }
                _lists.Add(seed);
            }
            foreach (JsonObject band in rounds["rarities"].AsArray())
                _rarities.Add(((int)Long(band["max"]), Str(band["rarity"])));
            foreach (JsonObject ai in rounds["aiPlayers"].AsArray())
            {
                User user = NewUser(Str(ai["userID"]));
                user.IsAI = true;
                _aiSkill[user.Id] = (double)ai["skillRating"];
                user.Xp["level"] = Long(ai["level"]) ?? 1;
                if (ai["playerProfile"] != null) user.Storage["playerProfile"] = (Now(), ai["playerProfile"].DeepClone());
            }
            LoadTournaments(Path.Combine(dir, "tournaments.json"));
        }

        private Reply Custom(Request r, string name)
        {
            bool post = r.Method == "POST";
            switch (name)
            {
                case "matches" when post: return FindMatches(r.Fields);
                case "match" when post: return PostRecording(r.Fields);
                case "match": return MatchDetails(r.Query.GetValueOrDefault("id"), r.Query.GetValueOrDefault("opponentIds") ?? "");
                case "scores" when post: return Scores(r.Fields);
                case "dispute" when post:
                    _disputes.Add((JsonObject)r.Fields.DeepClone());
                    return Ok(new JsonObject());
                case "tournament" when !post: return TournamentDetails(r.Query.GetValueOrDefault("ids") ?? "");
            }
            return null;
        }

        // POST /custom/{key}/matches {matchFilters:[MatchFilters], userID:{userID, region, locale, level}}.
        // FindMatchModel: matches is one list of shells {matchID, opponents:[UserInfo]} per filter.
        // A match someone else has already played is offered first (its players become the
        // opponents); the rest are new matches against the filter's included ids or AI players.
        private Reply FindMatches(JsonObject fields)
        {
            string me = Str(fields["userID"]?["userID"]) ?? "";
            var result = new JsonArray();
            foreach (JsonNode node in fields["matchFilters"] as JsonArray ?? new JsonArray())
            {
                var filter = node as JsonObject ?? new JsonObject();
                int count = (int)(Long(filter["matchesRequested"]) ?? 1);
                int opponents = Math.Max(1, (int)(Long(filter["opponentsRequested"]) ?? 1));
                var include = Texts(filter["opponentInclude"]).Where(_users.ContainsKey).ToList();
                var exclude = new HashSet<string>(Texts(filter["opponentExclude"])) { me };
                var shells = new JsonArray();
                var taken = new HashSet<string>();
                for (int i = 0; i < count; i++)
                {
                    Match match = null;
                    List<string> against = null;
                    if (include.Count == 0 && !(filter["forceNewMatch"] is JsonValue fv && fv.TryGetValue(out bool force) && force))
                    {
                        match = _matches.Values.FirstOrDefault(m => !taken.Contains(m.Id) && !m.Recordings.ContainsKey(me)
                            && m.Recordings.Keys.Any(id => !exclude.Contains(id)) && Fits(m, filter));
                        if (match != null)
                            against = match.Recordings.Keys.Where(id => !exclude.Contains(id)).Take(opponents).ToList();
                    }
                    if (match == null)
                    {
                        match = NewMatch(filter);
                        against = include.Count > 0 ? include.Take(opponents).ToList() : new List<string>();
                    }
                    foreach (string ai in _aiSkill.Keys)
                        if (against.Count < opponents && !exclude.Contains(ai) && !against.Contains(ai)) against.Add(ai);
                    taken.Add(match.Id);
                    shells.Add(new JsonObject
                    {
                        ["matchID"] = match.Id,
                        ["opponents"] = new JsonArray(against.Select(UserInfo).ToArray()),
                    });
                }
                result.Add(shells);
            }
            return Ok(new JsonObject { ["matches"] = result });
        }

        private bool Fits(Match match, JsonObject filter)
        {
            var lists = AllowedLists(filter);
            return match.Lists.Count == Math.Max(1, (int)(Long(filter["roundsCount"]) ?? 1))
                && match.AnswersPerCategory == Math.Max(1, (int)(Long(filter["answersPerCategory"]) ?? 1))
                && (match.Bonus != null) == BonusAllowed(filter)
                && match.Lists.All(lists.Contains);
        }

        private List<ListSeed> AllowedLists(JsonObject filter)
        {
            var ids = Texts(filter["listIDRestrictions"]).ToList();
            var letters = Texts(filter["letterListRestrictions"]).ToList();
            var lists = _lists.Where(l => (ids.Count == 0 || ids.Contains(l.ListId)) && (letters.Count == 0 || letters.Contains(l.LetterListId))).ToList();
            return lists.Count > 0 ? lists : _lists;
        }

        // A filter whose bonusRoundRestriction is false allows a bonus round (MatchFilters default: restricted).
        private static bool BonusAllowed(JsonObject filter) => filter["bonusRoundRestriction"] is JsonValue bv && bv.TryGetValue(out bool b) && !b;

        // The rounds played: the regular ones, then the bonus round's list if the match has one.
        private static IEnumerable<ListSeed> Rounds(Match match) => match.Bonus == null ? match.Lists : match.Lists.Append(match.Bonus);

        // A new match takes roundsCount lists in turn from the allowed ones, and where a bonus round
        // is allowed, the next list for it.
        private Match NewMatch(JsonObject filter)
        {
            var lists = AllowedLists(filter);
            int rounds = Math.Max(1, (int)(Long(filter["roundsCount"]) ?? 1));
            var match = new Match
            {
                Id = "match" + (++_matchCounter),
                Lists = Enumerable.Range(0, rounds).Select(i => lists[(_matchCounter + i) % lists.Count]).ToList(),
                AnswersPerCategory = Math.Max(1, (int)(Long(filter["answersPerCategory"]) ?? 1)),
                TimeLimit = (double?)filter["endConditions"]?["timeLimit"] ?? 30.0,
                PowerUps = !(filter["powerUpsEnabled"] is JsonValue pv && pv.TryGetValue(out bool p) && !p),
            };
            if (BonusAllowed(filter)) match.Bonus = lists[(_matchCounter + rounds) % lists.Count];
            _matches[match.Id] = match;
            return match;
        }

        private JsonNode UserInfo(string id) => new JsonObject
        {
            ["userID"] = id,
            ["region"] = new JsonArray(),
            ["locale"] = "World",
            ["level"] = _users.TryGetValue(id, out User u) && u.Xp.TryGetValue("level", out long level) ? level : 1,
        };

        // GET /custom/{key}/match?id=M&opponentIds=A,B. MatchDetailsModel.cs reads matchDetails
        // {rounds:[CategoryListDetails], properties:MatchProperties} and opponentRecordings:[RecordingData].
        private Reply MatchDetails(string id, string opponentIds)
        {
            if (id == null || !_matches.TryGetValue(id, out Match match)) return Reply.Error(404, "no such match: " + id);
            var rounds = new JsonArray();
            foreach (ListSeed list in Rounds(match))
            {
                var categories = new JsonArray();
                foreach (Category c in list.Categories)
                {
                    var usable = c.Answers.Where(a => Allowed(c, a)).ToList();
                    categories.Add(new JsonObject
                    {
                        ["questionID"] = c.QuestionId,
                        ["title"] = c.Title,
                        ["description"] = c.Description,
                        ["letterRanges"] = c.Letters,
                        ["answerRequiredCount"] = 1,
                        ["powerupAnswers"] = new JsonArray(Enumerable.Range(0, 3).Select(i => (JsonNode)(i < usable.Count ? usable[i] : "")).ToArray()),
                    });
                }
                rounds.Add(new JsonObject
                {
                    ["listID"] = list.ListId,
                    ["title"] = list.Title,
                    ["letterListID"] = list.LetterListId,
                    ["colourList"] = list.Colours.DeepClone(),
                    ["categories"] = categories,
                });
            }
            var properties = new JsonObject
            {
                ["matchID"] = match.Id,
                ["categoryListOrder"] = 0,
                ["evaluateAnswers"] = 1,
                ["scorePoints"] = 1,
                ["bonusRoundTrigger"] = 0,
                ["canBeDeclined"] = false,
                ["powerupsEnabled"] = match.PowerUps,
                ["numberOfRounds"] = match.Lists.Count,
                ["uniqueAnswers"] = false,
                ["categoriesPerRound"] = match.Lists.Max(l => l.Categories.Count),
                ["unique"] = false,
                ["raritiesAllowed"] = new JsonArray(_rarities.Select(b => (JsonNode)b.Name).ToArray()),
                ["answersPerCategory"] = match.AnswersPerCategory,
            };
            // A bonus round is a tie-breaker (BonusRoundConfiguration.TIE), played with the match's
            // own properties under the key MatchDetailsModel reads, "bonusRounds".
            if (match.Bonus != null) properties["bonusRoundTrigger"] = 2;
            var details = new JsonObject { ["rounds"] = rounds, ["properties"] = properties };
            if (match.Bonus != null) details["bonusRounds"] = properties.DeepClone();
            var recordings = new JsonArray();
            foreach (string opponent in opponentIds.Split(',', StringSplitOptions.RemoveEmptyEntries))
                recordings.Add(match.Recordings.TryGetValue(opponent, out JsonNode rec) ? rec.DeepClone() : Recording(match, opponent));
            return Ok(new JsonObject
            {
                ["matchDetails"] = details,
                ["opponentRecordings"] = recordings,
            });
        }

        // The recording of someone who has not played the match: an AI answers every category from
        // the seed answers, spread over the time limit; a person has no rounds yet and stands as an
        // AI placeholder (GameModel.cs: an AI recording in a challenge is a friend yet to play).
        private JsonNode Recording(Match match, string userId)
        {
            bool ai = _aiSkill.TryGetValue(userId, out double skill);
            var rounds = new JsonArray();
            if (ai)
            {
                foreach (ListSeed list in Rounds(match))
                {
                    var answerData = new JsonObject();
                    int slot = 0, slots = list.Categories.Count * match.AnswersPerCategory + 1;
                    foreach (Category c in list.Categories)
                    {
                        var usable = c.Answers.Where(a => Allowed(c, a)).ToList();
                        var answers = new JsonArray();
                        int start = StableHash(match.Id + userId + c.QuestionId);
                        for (int k = 0; k < match.AnswersPerCategory && k < usable.Count; k++)
                            answers.Add(new JsonObject
                            {
                                ["answer"] = usable[(start + k) % usable.Count],
                                ["time"] = Math.Round(match.TimeLimit * ++slot / slots, 2),
                            });
                        answerData[c.QuestionId] = answers;
                    }
                    rounds.Add(new JsonObject { ["answerData"] = answerData });
                }
            }
            return new JsonObject
            {
                ["userID"] = userId,
                ["isAI"] = true,
                ["skillRating"] = ai ? skill : 1500.0,
                ["roundRecordings"] = rounds,
            };
        }

        private static int StableHash(string text)
        {
            int hash = 17;
            foreach (char ch in text) hash = unchecked(hash * 31 + ch);
            return hash & 0x7fffffff;
        }

        // POST /custom/{key}/match {currentUser, timestamp, matchID, recording}: the player's recording
        // for that match replaces any earlier one (PostRecordingResponse reads only success).
        private Reply PostRecording(JsonObject fields)
        {
            string id = Str(fields["matchID"]);
            if (id == null || !_matches.TryGetValue(id, out Match match)) return Reply.Error(404, "no such match: " + id);
            var recording = fields["recording"] as JsonObject;
            string userId = Str(recording?["userID"]);
            if (string.IsNullOrEmpty(userId)) userId = Str(fields["currentUser"]?["userID"]);
            if (recording == null || string.IsNullOrEmpty(userId)) return Reply.Error(400, "recording or user missing");
            var copy = (JsonObject)recording.DeepClone();
            copy["userID"] = userId;
            match.Recordings[userId] = copy;
            return Ok(new JsonObject());
        }

        // POST /custom/{key}/scores {userInfo:{region:[...]}, answers:{userId:[{questionID, answer}]}}.
        // GetScoresModel: answers {userId:[{questionID, answer, regionScores:[{score, region, rarity}],
        // validatedAnswer, validAnswer}]}. An answer is valid when it is one of the category's seed
        // answers (case and extra spaces aside) and starts with an allowed letter; its score grows
        // with its place in the seed list (the seed lists go from common to rare).
        private Reply Scores(JsonObject fields)
        {
            var regions = Texts(fields["userInfo"]?["region"]).ToList();
            if (regions.Count == 0) regions.Add("World");
            var answers = new JsonObject();
            foreach (var player in fields["answers"] as JsonObject ?? new JsonObject())
            {
                var scored = new JsonArray();
                foreach (JsonNode node in player.Value as JsonArray ?? new JsonArray())
                {
                    string qid = Str(node?["questionID"]) ?? "";
                    string answer = Str(node?["answer"]) ?? "";
                    int index = -1, total = 1;
                    if (_categories.TryGetValue(qid, out Category c) && Allowed(c, answer))
                    {
                        index = c.Answers.FindIndex(a => Same(a, answer));
                        total = c.Answers.Count;
                    }
                    int score = index < 0 ? 0 : (int)Math.Round(100.0 * (index + 1) / total);
                    string rarity = index < 0 ? "" : _rarities.FirstOrDefault(b => score <= b.Max).Name ?? "";
                    scored.Add(new JsonObject
                    {
                        ["questionID"] = qid,
                        ["answer"] = answer,
                        ["regionScores"] = new JsonArray(regions.Select(region => (JsonNode)new JsonObject
                        {
                            ["score"] = score,
                            ["region"] = region,
                            ["rarity"] = rarity,
                        }).ToArray()),
                        ["validatedAnswer"] = index < 0 ? "" : answer,
                        ["validAnswer"] = index >= 0,
                    });
                }
                answers[player.Key] = scored;
            }
            return Ok(new JsonObject { ["answers"] = answers });
        }

        private static bool Allowed(Category c, string answer)
        {
            string clean = Clean(answer);
            return clean.Length > 0 && Letters(c.Letters).Contains(clean[0]) && c.Answers.Any(a => Same(a, clean));
        }

        private static bool Same(string a, string b) => Clean(a) == Clean(b);

        private static string Clean(string text) =>
            string.Join(' ', (text ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries)).ToUpperInvariant();

        // Allowed letters as the game reads them (GameModel.GetEnabledLettersForRange): "A-E", "A, C" or "S".
        private static string Letters(string range)
        {
            range = (range ?? "").ToUpperInvariant();
            if (range.Contains('-'))
            {
                var letters = new System.Text.StringBuilder();
                for (char ch = range[0]; ch <= range[range.Length - 1]; ch++) letters.Append(ch);
                return letters.ToString();
            }
            return range.Replace(" ", "").Replace(",", "");
        }
    }
}
