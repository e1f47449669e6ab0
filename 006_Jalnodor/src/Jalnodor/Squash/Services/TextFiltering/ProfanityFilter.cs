using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using TinyJSON;
using UnityEngine;

namespace Jalnodor.Squash.Services.TextFiltering
{
    /// <summary>
    /// Builds one case-insensitive regex from JSON word lists in Resources and masks matched words
    /// with random replacement characters.
    /// </summary>
    public class ProfanityFilter
    {
        Regex _FinalRegex;
        string _ReplacementCharacters = string.Empty;
        int _ReplacementLength;

        public ProfanityFilter()
        {
            WordList whitelist = new WordList();
            WordList blacklist = new WordList();
            Replacements replacements = new Replacements();

            //load from files - whitelist (not flagged), blacklist (flagged), replacements (chars used to replace)
            Variant whitelistJson = JSON.Load(LoadWordlist("ProfanityFilterData/whitelist"));
            Variant blacklistJson = JSON.Load(LoadWordlist("ProfanityFilterData/blacklist"));
            Variant replacementsJson = JSON.Load(LoadWordlist("ProfanityFilterData/replacements"));

            //put into object
            JSON.MakeInto(whitelistJson, out whitelist);
            JSON.MakeInto(blacklistJson, out blacklist);
            JSON.MakeInto(replacementsJson, out replacements);

            _ReplacementCharacters = replacements.replacements;
            _ReplacementLength = _ReplacementCharacters.Length;

            this.BuildRegex(whitelist, blacklist);
        }

        string LoadWordlist(string path)
        {
            TextAsset contents = Resources.Load<TextAsset>(path);
            // Throws if the resource is missing, because Load returns null.
            return contents.text;
        }

        void BuildRegex(WordList whitelist, WordList blacklist)
        {
            //this regular expression searches for words that match one of our bad words but doesn't match one of our whitelist words
            string regex = "\\b(?!" + string.Join("|", whitelist.words.ToArray()) + ")\\w*(" + string.Join("|", blacklist.words.ToArray()) + ")\\w*\\b";

            //create the regex object used to filter the string
            this._FinalRegex = new Regex(regex, RegexOptions.IgnoreCase);
        }

        public string CheckAndReplace(string input) {
            //input - text to examine
            //return input with flagged words replaced by random replacement characters
            StringBuilder output = new StringBuilder(input);

            MatchCollection badWordMatches = this._FinalRegex.Matches(input);

            foreach (Match match in badWordMatches) {
                Group capture = match.Groups[0];
                // Replacement keeps the input length, so match indices stay valid in the builder.
                for (int i = capture.Index; i < capture.Index + capture.Length; i++) {
                    // An empty replacements string makes Random.Range return 0 and the index
                    // throws.
                    char randomChar = this._ReplacementCharacters[Random.Range(0, this._ReplacementLength)];
                    output[i] = randomChar;
                }
            }

            return output.ToString();
        }

        public bool IsClean(string input) {
            //input - text to match against regex
            //returns false if input contains a blacklisted word
            return !this._FinalRegex.Match(input).Success;
        }

        public class WordList
        {
            public List<string> words = new List<string>();
        }
        public class Replacements
        {
            public string replacements = string.Empty;
        }
    }
}
