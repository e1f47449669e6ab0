/*
 * Builds the results block for the latest completed round from the current game model's categories
 * and per-player scores. Categories nobody answered with a valid letter are hidden. The block
 * creates one category element per distinct question and letters, with answer rows for each
 * opponent recording. Player index 0 is treated as the local player, whose unique scores are
 * summed into the header overlay text. Each category's height is the running sum of its rows, and
 * GetHeight adds these up. Answer rows wait in a queue and animate the first time
 * OnContentVisibilityChange finds them in view.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using Jalnodor.Accordian;
using TMPro;

namespace Jalnodor.Squash.Game
{
    public class GameResultsContentBlock : AccordianBlockContent
    {
        public GameObject categoryElementPrefab;
        public GameObject answerElementPrefab;

        TextMeshProUGUI _headerOverlay;

        float _totalScoreForLocalPlayer;

        private List<GameResultsAnswerElement> _answersWaitingToAnimate = new List<GameResultsAnswerElement>();

        /// <summary>
        /// Returns indices into catList for categories where no player has a validatedAnswer whose
        /// first letter, ignoring case, is among that category's enabled letters. E.g. enabled
        /// letters ABC and validated answer banana counts as answered. Players missing from the
        /// answers dictionary are skipped.
        /// </summary>
        List<int> GetCategoryWithoutAnswers(GetScoresModel scoreDictionary, List<RecordingDataModel.RecordingData> playerRecordings, List<CategoryData> catList)
        {
            List<int> returnIndice = new List<int>();

            for (int i = 0; i < catList.Count; i++)
            {
                bool answerThisLetter = false;
                for (int j = 0; j < playerRecordings.Count; j++)
                {
                    RecordingDataModel.RecordingData player = playerRecordings[j];
                    if (!scoreDictionary.answers.ContainsKey(player.userID))
                    {
                        continue;
                    }
                    foreach (GetScoresModel.ScoreInfo scoreInfo in scoreDictionary.answers[player.userID])
                    {
                        if (scoreInfo.questionID == catList[i].questionID)
                        {
                            if (!string.IsNullOrEmpty(scoreInfo.validatedAnswer) && GameModel.GetEnabledLettersForRange(catList[i].letterRanges).ToUpper().Contains(scoreInfo.validatedAnswer.ToUpper()[0].ToString()))
                            {
                                answerThisLetter = true;
                            }
                        }
                    }
                }
                if (!answerThisLetter)
                {
                    returnIndice.Add(i);
                }
            }
            return returnIndice;
        }

        protected override void Start()
        {
            GameModel gameModel = MatchManager.Instance.currentGameModel;
            AnswerModel gameanswers = gameModel.GetGameAnswers();
            // numberOfCompletedRounds is a count, so the latest round's index is one less, e.g. 2
            // completed rounds reads rounds[1].
            int currentRound = gameModel.numberOfCompletedRounds - 1;

            GetScoresModel scoreDictionary = gameanswers.playerGameScores[currentRound];

            // catData is the round's own list, so categories added below are appended into the
            // model's data.
            List<CategoryData> catData = gameModel._gameConfigurationData.matchDetails.rounds[currentRound].categories;
            List<RecordingDataModel.RecordingData> playerRecordings = gameModel._gameConfigurationData.opponentRecordings;

            // Combine previous rounds' stuff with this one
            if (gameModel._gameConfigurationData.matchDetails.properties.numberOfRounds == gameModel.numberOfCompletedRounds - 1)
            {
                // Add the previous rounds categories too
                for (int i = 0; i < gameModel._gameConfigurationData.matchDetails.rounds[currentRound - 1].categories.Count; ++i)
                {
                    // The merge runs only when numberOfRounds equals completed rounds minus one,
                    // e.g. 3 rounds with 4 completed merges round index 2 into index 3.
                    catData.Add(gameModel._gameConfigurationData.matchDetails.rounds[currentRound - 1].categories[i]);
                }

                // Add the previous rounds answers too
                GetScoresModel previousRoundScoreDictionary = gameanswers.playerGameScores[currentRound - 1];
                // Previous answers are appended into this round's dictionary; a player missing
                // here is given the previous list itself rather than a copy.
                foreach (KeyValuePair<string, List<GetScoresModel.ScoreInfo>> item in previousRoundScoreDictionary.answers)
                {
                    if (scoreDictionary.answers.ContainsKey(item.Key))
                    {
                        foreach (GetScoresModel.ScoreInfo score_info in item.Value)
                        {
                            scoreDictionary.answers[item.Key].Add(score_info);
                        }
                    }
                    else
                    {
                        scoreDictionary.answers.Add(item.Key, item.Value);
                    }
                }
            }

            // Computed after the merge, so categories from both rounds are checked against the
            // combined answers.
            List<int> indicesToIgnore = GetCategoryWithoutAnswers(scoreDictionary, playerRecordings, catData);

            Dictionary<string, List<string>> categoryToLetters = new Dictionary<string, List<string>>();

            for (int catIndex = 0; catIndex < catData.Count; ++catIndex)
            {
                // If every category was unanswered, only the last one is shown so the block is
                // never empty.
                if (indicesToIgnore.Count == catData.Count)
                {
                    if (catIndex != catData.Count - 1)
                    {
                        continue;
                    }
                }
                else if (indicesToIgnore.Contains(catIndex))
                {
                    continue;
                }

                string letters = catData[catIndex].letterRanges;

                // Skips a category whose question was already shown with a letters string that
                // contains this one as a substring, so a merged round does not repeat it.
                if (categoryToLetters.ContainsKey(catData[catIndex].questionID))
                {
                    bool letterAlreadyShown = false;
                    foreach (string s in categoryToLetters[catData[catIndex].questionID])
                    {
                        if (s.Contains(letters))
                        {
                            letterAlreadyShown = true;
                            break;
                        }
                    }

                    if (letterAlreadyShown)
                    {
                        continue;
                    }
                }

                if (!categoryToLetters.ContainsKey(catData[catIndex].questionID))
                {
                    categoryToLetters.Add(catData[catIndex].questionID, new List<string>());
                }
                categoryToLetters[catData[catIndex].questionID].Add(letters);

                GameObject catObj = Instantiate(categoryElementPrefab);

                catObj.GetComponent<RectTransform>().SetParent(gameObject.transform);
                catObj.GetComponent<RectTransform>().localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                catObj.GetComponent<RectTransform>().localScale = new Vector3(1.0f, 1.0f, 1.0f);

                GameResultsCategoryElement catElement = catObj.GetComponent<GameResultsCategoryElement>();

                catElement.SetCategoryInformation(catData[catIndex].title, catData[catIndex].description, letters);

                // One group of rows per opponent recording, in recording order; index 0 is the
                // local player.
                for (int playerIndex = 0; playerIndex < playerRecordings.Count; ++playerIndex)
                {
                    bool shownAnswer = false;
                    string playerID = playerRecordings[playerIndex].userID;
                    if (scoreDictionary.answers.ContainsKey(playerID))
                    {
                        foreach (GetScoresModel.ScoreInfo scorePerCategory in scoreDictionary.answers[playerID])
                        {
                            // Scores are kept only if the answer is non-empty, belongs to this
                            // question and starts with a letter in the category's enabled letters,
                            // compared in lower case.
                            if (scorePerCategory.answer == null || scorePerCategory.answer.Length < 1)
                            {
                                continue;
                            }
                            string firstLetter = scorePerCategory.answer.Substring(0, 1);
                            if (scorePerCategory.questionID != catData[catIndex].questionID)
                            {
                                continue;
                            }

                            if (scorePerCategory.questionID == catData[catIndex].questionID && !GameModel.GetEnabledLettersForRange(letters.ToLower()).Contains(firstLetter.ToLower()))
                            {
                                continue;
                            }

                            // An answer is autocorrected when its validated text differs from the
                            // typed text. A dispute is allowed only when autocorrect is on in the
                            // scoring matrix and the answer was valid.
                            bool wasAutocorrected = !string.Equals(scorePerCategory.validatedAnswer, scorePerCategory.answer);
                            bool autocorrect_enabled = MatchManager.Instance.currentGameConfiguration.gameTypeConfig.scoringMatrix.autoCorrect;
                            bool can_dispute = wasAutocorrected && autocorrect_enabled && scorePerCategory.validAnswer;

                            // shownAnswer is false for a player's first row, which shows the
                            // avatar; later rows for the same player hide it.
                            GameResultsAnswerElement elem = CreateAnswerObject(scorePerCategory, playerIndex, catObj, gameModel, shownAnswer, autocorrect_enabled);

                            DisputeDialogInformation tempInfo = new DisputeDialogInformation(catData[catIndex].questionID, 
                                                                                          catData[catIndex].title, 
                                                                                          catData[catIndex].description, 
                                                                                          scorePerCategory.answer, 
                                                                                          scorePerCategory.validatedAnswer, 
                                                                                          catData[catIndex].letterRanges,
                                                                                          currentRound,
                                                                                          can_dispute);
                            elem.disputeInformation = tempInfo;

                            shownAnswer = true;
                            if (playerIndex == 0)
                            {
                                // Only the local player's unique answers count toward the header
                                // total, e.g. a unique 10 and a duplicate 5 add 10.
                                if (scorePerCategory.finalScoreInfo != null && scorePerCategory.finalScoreInfo.isUnique)
                                {
                                    _totalScoreForLocalPlayer += scorePerCategory.finalScoreInfo.score;
                                }
                            }
                        }
                    }
                    // A player with no matching answer gets a row with empty text and a null
                    // score, which SpawnScoreTag shows as a zero error bubble.
                    if (!shownAnswer)
                    {
                        CreateAnswerObject(null, playerIndex, catObj, gameModel, false, false);
                    }
                }

                Vector2 anchored_pos = catElement.answerContentObject.GetComponent<RectTransform>().anchoredPosition;
                // The answer content spans from the bottom up to just below the top background:
                // anchorMax.y = 1 − topBG height / category height, e.g. 120 / 480 gives 0.75.
                float anchor_max = 1.0f - catElement.topBG.rect.height / catObj.GetComponent<LayoutElement>().preferredHeight;
                catElement.answerContentObject.GetComponent<RectTransform>().anchorMax = new Vector2(1.0f, anchor_max);

                anchored_pos.y = 0.0f;
                catElement.answerContentObject.GetComponent<RectTransform>().anchoredPosition = anchored_pos;
            }

            UpdateHeaderOverlay();

            // The base Start runs only after all elements and the score total are built.
            base.Start();
        }

        /// <summary>
        /// firstAnswer true hides the avatar. The row's LayoutElement height is set by the layout
        /// inside SpawnScoreTag and added to the category only after that call.
        /// </summary>
        GameResultsAnswerElement CreateAnswerObject(GetScoresModel.ScoreInfo score, int player_index, GameObject catObj, GameModel gameModel, bool firstAnswer, bool autocorrectEnabled)
        {
            GameObject answerObj = Instantiate(answerElementPrefab);
            answerObj.GetComponent<RectTransform>().SetParent(catObj.GetComponent<GameResultsCategoryElement>().answerContentObject.transform);
            answerObj.GetComponent<RectTransform>().localPosition = new Vector3(0.0f, 0.0f, 0.0f);
            answerObj.GetComponent<RectTransform>().localScale = new Vector3(1.0f, 1.0f, 1.0f);

            if(score != null)
            {
                //future autocorrect
                if (autocorrectEnabled || score.validatedAnswer.IndexOfAny(new char[] { '*' }) >= 0)
                {
                    answerObj.GetComponentInChildren<TextMeshProUGUI>().text = score.validatedAnswer;
                }
                else
                {
                    answerObj.GetComponentInChildren<TextMeshProUGUI>().text = score.answer;
                }
            }
            else
            {
                answerObj.GetComponentInChildren<TextMeshProUGUI>().text = string.Empty;
            }

            GameResultsAnswerElement answerElement = answerObj.GetComponent<GameResultsAnswerElement>();

            if (!firstAnswer)
            {
                answerElement.SpawnAvatar(gameModel._gameConfigurationData.opponentRecordings[player_index].userID);
            }
            else
            {
                answerElement.HideAvatar();
            }

            // The local player is index 0. The autocorrected flag needs autocorrect on and
            // differing texts; with a null score autocorrectEnabled is false, so the && stops
            // before score.answer is read.
            answerElement.SpawnScoreTag(score, player_index == 0, autocorrectEnabled && !string.Equals(score.answer, score.validatedAnswer), MatchManager.Instance.currentGameConfiguration.gameTypeConfig.canDispute);

            answerElement.relayoutRequired = ReSizeCategories;

            catObj.GetComponent<LayoutElement>().preferredHeight += answerObj.GetComponent<LayoutElement>().preferredHeight;

            // Queued until OnContentVisibilityChange finds it in view.
            _answersWaitingToAnimate.Add(answerElement);

            return answerElement;
        }

        /// <summary>
        /// Sums the category preferred heights, spacing between neighbours only, and top and bottom
        /// padding, e.g. 300 and 400 with spacing 10 and padding 20 each gives 750.
        /// </summary>
        public override float GetHeight()
        {
            float finalHeight = 0.0f;
            GameResultsCategoryElement[] categories = gameObject.GetComponentsInChildren<GameResultsCategoryElement>();
            for (int i = 0; i < categories.Length; ++i)
            {
                finalHeight += categories[i].gameObject.GetComponent<LayoutElement>().preferredHeight;
                if (i != 0)
                {
                    finalHeight += gameObject.GetComponent<VerticalLayoutGroup>().spacing;
                }
            }

            finalHeight += gameObject.GetComponent<VerticalLayoutGroup>().padding.top;
            finalHeight += gameObject.GetComponent<VerticalLayoutGroup>().padding.bottom;

            return finalHeight;
        }

        /// <summary>
        /// Recomputes each category height as a 120 base plus its rows' preferred heights, then
        /// reapplies the anchor rule used in Start.
        /// </summary>
        public void ReSizeCategories()
        {
            GameResultsCategoryElement[] categories = gameObject.GetComponentsInChildren<GameResultsCategoryElement>();
            for (int i = 0; i < categories.Length; ++i)
            {
                categories[i].GetComponent<LayoutElement>().preferredHeight = 120.0f;

                GameResultsAnswerElement[] answers = categories[i].GetComponentsInChildren<GameResultsAnswerElement>();

                for (int j = 0; j < answers.Length; ++j)
                {
                    categories[i].GetComponent<LayoutElement>().preferredHeight += answers[j].GetComponent<LayoutElement>().preferredHeight;
                }

                Vector2 anchored_pos = categories[i].answerContentObject.GetComponent<RectTransform>().anchoredPosition;
                float anchor_max = 1.0f - categories[i].topBG.rect.height / categories[i].GetComponent<LayoutElement>().preferredHeight;
                categories[i].answerContentObject.GetComponent<RectTransform>().anchorMax = new Vector2(1.0f, anchor_max);

                anchored_pos.y = 0.0f;
                categories[i].answerContentObject.GetComponent<RectTransform>().anchoredPosition = anchored_pos;
            }
        }

        /// <summary>
        /// Refreshes the total only if GetHeaderOverlay has already created the label, e.g. a total
        /// of 25 shows as 25 PTS.
        /// </summary>
        public void UpdateHeaderOverlay()
        {
            if (_headerOverlay != null)
            {
                _headerOverlay.text = string.Empty + _totalScoreForLocalPlayer + " PTS";
            }
        }
        /// <summary>
        /// Creates the overlay instance, keeps the prefab's name and caches its label for
        /// UpdateHeaderOverlay.
        /// </summary>
        public override GameObject GetHeaderOverlay()
        {
            GameObject returnObj = Instantiate(_overlayPrefab);
            returnObj.name = _overlayPrefab.name;
            _headerOverlay = returnObj.GetComponentInChildren<TextMeshProUGUI>();
            _headerOverlay.text = string.Empty + _totalScoreForLocalPlayer + " PTS";
            return returnObj;
        }

        /// <summary>
        /// Calls PerformAnimation once for each queued row whose world rect top lies above yLower,
        /// then drops that row from the queue. Removals wait until after the loop so the indices
        /// stay valid while iterating.
        /// </summary>
        public override void OnContentVisibilityChange(float yLower, float yUpper)
        {
            List<GameResultsAnswerElement> answersToRemove = new List<GameResultsAnswerElement>();

            for (int i = 0; i < _answersWaitingToAnimate.Count; ++i)
            {
                Rect boundRect = _answersWaitingToAnimate[i].GetComponent<RectTransform>().GetWorldRect();

                if (yLower < boundRect.yMax)
                {
                    _answersWaitingToAnimate[i].PerformAnimation();
                    answersToRemove.Add(_answersWaitingToAnimate[i]);
                }
            }

            while(answersToRemove.Count > 0)
            {
                _answersWaitingToAnimate.Remove(answersToRemove[0]);
                answersToRemove.RemoveAt(0);
            }
        }
    }
}
