/*
 * Renders one answer row on the game results screen: the answer text, the player's portrait, a
 * score bubble and optional share and dispute buttons below it. The bubble's prefab and gradient
 * depend on the answer's score, uniqueness and rarity. SpawnScoreTag must run first. It creates
 * the bubble and decides which buttons will appear. It then calls LayoutAnswer, which places the
 * bubble after the last text character and sizes the row, and only after that spawns the buttons
 * relative to the bubble. PerformAnimation is called later to play the correct or wrong animation,
 * strike through duplicates, play a sound and reveal the bubble.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Jalnodor.Facebook;
using DG.Tweening;
using TMPro;

namespace Jalnodor.Squash.Game
{
    public class GameResultsAnswerElement : MonoBehaviour
    {
        // Made a static to make testing easier!
        public static bool TEMP_LINE_TEST = false;

        /// <summary>
        /// Callback type for a parent that re-lays out rows; GameResultsContentBlock assigns its
        /// ReSizeCategories to relayoutRequired.
        /// </summary>
        public delegate void RelayoutRequiredDelegate();

        public UnityEngine.UI.Image avatar;
        public GameObject scoreBubblePrefab;
        public GameObject scoreBubbleRarePrefab;
        public GameObject scoreBubbleDuplicatePrefab;
        public GameObject strikeoutPrefab;
        public GameObject shareButtonPrefab;
        public GameObject disputeButtonPrefab;
        public GameObject disputeSubmittedButtonPrefab;
        public TextMeshProUGUI answerLabel;

        /// <summary>
        /// Score bubble created by SpawnScoreTag or CreateErrorScoreTag. LayoutAnswer, SpawnButton
        /// and the delayed bubble reveal all read it, so it must exist before any of them run.
        /// </summary>
        GameObject rarityBubble;

        public Button expandContractButton;

        float _originalAnswerLabelWidth;

        bool _crossedOut;
        /// <summary>
        /// Set by SpawnScoreTag before LayoutAnswer runs; each true flag adds 95 units to the row
        /// height, so both must be final before layout.
        /// </summary>
        bool _willSpawnShare;
        bool _willSpawnDispute;
        bool _isCorrect;

        GetScoresModel.FinalScoreInfo _scoreInfo;

        GameObject _button;
        GameObject _shareButton;

        /// <summary>
        /// Strikeout bars from the last SpawnCrossOut call, kept so that a repeat call can destroy
        /// them first.
        /// </summary>
        List<GameObject> crossOutObjects = new List<GameObject>();

        bool _contracted = true;

        public RelayoutRequiredDelegate relayoutRequired;

        /// <summary>
        /// Assigned by the content block after SpawnScoreTag. It is sent with the dispute dialog
        /// event and read for the share payload's answer and category.
        /// </summary>
        public DisputeDialogInformation disputeInformation;

        public void SpawnAvatar(string userID)
        {
            // Portrait loading is handed to the event dispatcher; the handler is given the Image
            // to fill.
            AppHub.eventDispatcher.Dispatch(SetPlayerPortrait.SET, new SetPlayerPortraitSpriteData(userID, avatar));
        }

        public void HideAvatar()
        {
            avatar.gameObject.SetActive(false);
        }

        private void OnDestroy()
        {
            // Removes the dispute listener added on a dispute press, in case the row is destroyed
            // before DISPUTE_COMPLETE arrives.
            AppHub.eventDispatcher.RemoveListener(ResultsEvents.DISPUTE_COMPLETE, DisputeComplete);
        }

        /// <summary>
        /// Draws one animated strikeout bar per rendered line of the answer label; a repeated call
        /// replaces the previous bars instead of adding more.
        /// </summary>
        public void SpawnCrossOut()
        {
            _crossedOut = true;

            for (int i = 0; i < crossOutObjects.Count; ++i)
            {
                Destroy(crossOutObjects[i]);
            }
            crossOutObjects.Clear();

            // Forces a layout pass so textInfo reflects the current text and width before its line
            // data is read.
            Canvas.ForceUpdateCanvases();

            for (int line = 0; line < answerLabel.textInfo.lineCount; ++line)
            {
                // Each line's vertical centre comes from its first character: bottomLeft.y plus
                // half the glyph height, e.g. bottom 10 and top 40 gives y 25.
                int character_index = answerLabel.textInfo.lineInfo[line].firstCharacterIndex;

                Vector3 position = answerLabel.textInfo.characterInfo[character_index].bottomLeft;
                position.x = answerLabel.textInfo.characterInfo[character_index].xAdvance - (answerLabel.textInfo.characterInfo[character_index].topRight.x - answerLabel.textInfo.characterInfo[character_index].bottomLeft.x) / 2.0f;
                position.y += (answerLabel.textInfo.characterInfo[character_index].topRight.y - answerLabel.textInfo.characterInfo[character_index].bottomLeft.y) / 2.0f;

                GameObject strikeoutTag = GameObject.Instantiate(strikeoutPrefab);

                strikeoutTag.GetComponent<RectTransform>().SetParent(answerLabel.transform.parent);
                // Sibling index 1 puts the bar right after the parent's first child, so siblings
                // after it draw over it.
                strikeoutTag.transform.SetSiblingIndex(1);
                strikeoutTag.GetComponent<RectTransform>().localScale = new Vector3(1.0f, 1.0f, 1.0f);

                // The bar starts at its prefab width with x at half that width. After 0.3 s it
                // grows over 0.25 s to the parent's full width and 14 units tall while moving to
                // the parent's horizontal centre, so the line appears to extend across the row.
                strikeoutTag.GetComponent<RectTransform>().anchoredPosition = new Vector2(strikeoutTag.GetComponent<RectTransform>().sizeDelta.x / 2.0f, position.y);

                strikeoutTag.GetComponent<RectTransform>().DOSizeDelta(new Vector2(strikeoutTag.transform.parent.GetComponent<RectTransform>().rect.width, 14.0f), 0.25f).SetDelay(0.3f);
                strikeoutTag.GetComponent<RectTransform>().DOAnchorPos(new Vector2(strikeoutTag.transform.parent.GetComponent<RectTransform>().rect.width / 2.0f, position.y), 0.25f).SetDelay(0.3f);

                crossOutObjects.Add(strikeoutTag);
            }
        }

        /// <summary>
        /// Positions the score bubble just after the last character of the answer. On the first
        /// pass it also sizes the label, its parent and this row's LayoutElement; relayout=true
        /// repeats only the positioning.
        /// </summary>
        void LayoutAnswer(bool relayout = false)
        {
            Canvas.ForceUpdateCanvases();

            // Overflow mode lets the text run past the rect so the mesh reports every line; the
            // mesh update fills textInfo for the reads below.
            answerLabel.OverflowMode = TextOverflowModes.Overflow;
            answerLabel.ForceMeshUpdate();

            Canvas.ForceUpdateCanvases();

            // With empty text the bubble stays at (0, 0) in the parent.
            int last_answer_index = -1;
            Vector3 rarity_bubble_position = new Vector3(0.0f, 0.0f, 0.0f);
            if (!string.IsNullOrEmpty(answerLabel.text))
            {
                last_answer_index = answerLabel.textInfo.lineInfo[answerLabel.textInfo.lineCount - 1].lastCharacterIndex;
                rarity_bubble_position = answerLabel.textInfo.characterInfo[last_answer_index].bottomLeft;
                // x is the last character's xAdvance plus half its glyph width plus a 10 unit gap,
                // e.g. xAdvance 200 and glyph width 20 gives 220.
                rarity_bubble_position.x = answerLabel.textInfo.characterInfo[last_answer_index].xAdvance + (answerLabel.textInfo.characterInfo[last_answer_index].topRight.x - answerLabel.textInfo.characterInfo[last_answer_index].bottomLeft.x) / 2.0f + 10.0f;
                rarity_bubble_position.y = answerLabel.textInfo.characterInfo[last_answer_index].baseLine;

                // Ratio of the rendered size to the font asset's point size, e.g. 36/72 = 0.5; it
                // scales the asset's LineHeight into label units.
                float relativeTextScale = answerLabel.fontSize/answerLabel.font.fontInfo.PointSize;

                // Raises the bubble by LineHeight*scale/3.5 above the baseline, e.g. LineHeight 90
                // at scale 0.5 lifts it about 12.9 units.
                rarity_bubble_position.y += answerLabel.font.fontInfo.LineHeight * relativeTextScale / 3.5f;
            }

            rarityBubble.GetComponent<RectTransform>().SetParent(answerLabel.transform.parent);
            rarityBubble.GetComponent<RectTransform>().localScale = new Vector3(1.0f, 1.0f, 1.0f);

            rarityBubble.GetComponent<RectTransform>().anchoredPosition = rarity_bubble_position;

            // How far the bubble reaches to the right of its anchor: half the grandchild's width
            // plus the child's x offset.
            float rarityBubbleWidth = (rarityBubble.GetComponent<RectTransform>().GetChild(0).GetChild(0).GetComponent<RectTransform>().rect.width / 2) + rarityBubble.GetComponent<RectTransform>().GetChild(0).GetComponent<RectTransform>().anchoredPosition.x;

            bool put_bubble_on_second_line = false;
            // If the bubble would pass the parent's right edge, it moves to x 0 one scaled line
            // lower. The first pass then grows the row by one line to fit it.
            if (rarityBubble.GetComponent<RectTransform>().anchoredPosition.x + rarityBubbleWidth > rarityBubble.GetComponent<RectTransform>().parent.GetComponent<RectTransform>().rect.width)
            {
                put_bubble_on_second_line = true;
                Vector2 anchoredPosition = rarityBubble.GetComponent<RectTransform>().anchoredPosition;
                anchoredPosition.x = 0.0f;
                float relativeTextScale = answerLabel.fontSize / answerLabel.font.fontInfo.PointSize;

                anchoredPosition.y = anchoredPosition.y - answerLabel.font.fontInfo.LineHeight * relativeTextScale;
                rarityBubble.GetComponent<RectTransform>().anchoredPosition = anchoredPosition;
            }

            Canvas.ForceUpdateCanvases();

            // Only the first pass sizes the row. It then recurses with relayout=true so the bubble
            // is placed against the new heights, and that call does not recurse again.
            if (!relayout)
            {
                // Height rule: 80 base, plus one scaled line per text line past the first, one
                // more line if the bubble wrapped, and 95 per pending button. E.g. 3 lines at 30
                // per line, a wrapped bubble and both buttons gives 80+60+30+190 = 360, and the
                // LayoutElement gets 369.
                float answerElementHeight = 80.0f;
                
                float relativeTextScale = answerLabel.fontSize / answerLabel.font.fontInfo.PointSize;

                if (answerLabel.textInfo.lineCount >= 2)
                {
                    answerElementHeight += answerLabel.font.fontInfo.LineHeight * relativeTextScale * (answerLabel.textInfo.lineCount-1);
                }

                if(put_bubble_on_second_line)
                {
                    answerElementHeight += answerLabel.font.fontInfo.LineHeight * relativeTextScale;
                }

                if(_willSpawnShare)
                {
                    answerElementHeight += 95;
                }
                if(_willSpawnDispute)
                {
                    answerElementHeight += 95;
                }

                answerLabel.GetComponent<RectTransform>().SetHeight(answerElementHeight);
                answerLabel.transform.parent.GetComponent<RectTransform>().SetHeight(answerElementHeight);
                // The extra 9 units go only to the LayoutElement, which the content block sums
                // into the category height.
                gameObject.GetComponent<LayoutElement>().preferredHeight = answerElementHeight + 9.0f;

                LayoutAnswer(true);

                if (!put_bubble_on_second_line)
                {
                    // Delay then redo this again, because for some reason zero frame ones seem to be986 jank.
                    StartCoroutine(DelayThenLayout());
                }
            }
        }

        /// <summary>
        /// Entry point after the answer text is set: it builds the bubble, decides the buttons,
        /// lays out, then spawns the buttons. The order matters because the layout height depends
        /// on the button flags and the button positions depend on the laid-out bubble.
        /// </summary>
        public void SpawnScoreTag(GetScoresModel.ScoreInfo score, bool isLocalPlayer, bool wasAutocorrected, bool canDispute)
        {
            Canvas.ForceUpdateCanvases();

            // No score at all gives a zero-score error bubble and no buttons.
            if (score == null)
            {
                CreateErrorScoreTag();
                LayoutAnswer();
                return;
            }

            _scoreInfo = score.finalScoreInfo;

            // A score entry without final score info gets an error bubble. A dispute button is
            // added only for the local player's invalid answer when disputes are allowed.
            if(_scoreInfo == null)
            {
                CreateErrorScoreTag();

                _willSpawnDispute = !score.validAnswer && canDispute && isLocalPlayer;
                LayoutAnswer();
                if(_willSpawnDispute)
                {
                    SpawnButton(disputeButtonPrefab);
                }

                return;
            }

            // Drives the Correct or Wrong trigger in PerformAnimation; a score of exactly 0 counts
            // as wrong.
            _isCorrect = (_scoreInfo.score > 0.0f);

            // Duplicates get the duplicate bubble. Unique answers get the rare bubble only if
            // rarityValue exists and has showBubble set, and the plain one otherwise.
            if (!_scoreInfo.isUnique)
            {
                rarityBubble = Instantiate(scoreBubbleDuplicatePrefab);
            }
            else
            {
                rarityBubble = Instantiate(_scoreInfo.rarityValue != null && _scoreInfo.rarityValue.showBubble ? scoreBubbleRarePrefab : scoreBubblePrefab);
            }

            rarityBubble.GetComponent<RectTransform>().SetParent(answerLabel.transform.parent);
            rarityBubble.GetComponent<RectTransform>().localScale = new Vector3(1.0f, 1.0f, 1.0f);

            GameResultsScoreBubble scoreBubble = rarityBubble.GetComponent<GameResultsScoreBubble>();

            scoreBubble.scoreLabel.text = _scoreInfo.score.ToString();

            // Both flags are reset so each call decides them afresh; the ORs below therefore
            // reduce to their right-hand conditions.
            _willSpawnShare = _willSpawnDispute = false;

            if(isLocalPlayer)
            {
                // Share needs the local player, rarityIndex above 0, a nonzero age-check
                // preference and a unique answer. Dispute needs the local player, an autocorrected
                // answer, rarityIndex above 0 and canDispute.
                _willSpawnShare = _willSpawnShare || (_scoreInfo.rarityIndex > 0 && PlayerPrefs.GetInt(PlayerPrefKeys.AGE_CHECK_KEY, 0) != 0);
                _willSpawnShare = _willSpawnShare && _scoreInfo.isUnique;

                _willSpawnDispute = _willSpawnDispute || (wasAutocorrected && _scoreInfo.rarityIndex > 0 && canDispute);
            }

            Color colours_first = Color.white;
            Color colours_second = Color.white;
            if (_scoreInfo.rarityValue != null && _scoreInfo.rarityValue.colour != null)
            {
                colours_first = _scoreInfo.rarityValue.colour.startColour;
                colours_second = _scoreInfo.rarityValue.colour.endColour;
            }

            // Positive scores use the rarity gradient, which is white when no rarity colour is
            // given. The duplicate branch below then overrides both gradients with fixed colours,
            // so a duplicate never keeps its rarity colours.
            if (_scoreInfo.score > 0)
            {
                scoreBubble.gradientController.colourOne = colours_first;
                scoreBubble.gradientController.colourTwo = colours_second;
            }

            if (!_scoreInfo.isUnique)
            {
                scoreBubble.gradientController.colourOne = new Color(149 / 255.0f, 0 / 255.0f, 41 / 255.0f);
                scoreBubble.gradientController.colourTwo = new Color(235 / 255.0f, 36 / 255.0f, 50 / 255.0f);
                scoreBubble.secondaryGradientController.colourOne = new Color(255 / 255.0f, 194 / 255.0f, 194 / 255.0f);
                scoreBubble.secondaryGradientController.colourTwo = new Color(248 / 255.0f, 187 / 255.0f, 187 / 255.0f);
            }

            // The rarity label is optional on the bubble prefab.
            if (scoreBubble.rarityLabel != null)
            {
                scoreBubble.rarityLabel.stringKey = GetRarityStringKey();
            }

            LayoutAnswer();

            if (_willSpawnShare)
            {
                SpawnButton(shareButtonPrefab);
            }
            if (_willSpawnDispute)
            {
                // When share was spawned first, dispute is flagged as the second button so it sits
                // 90 units lower.
                SpawnButton(disputeButtonPrefab, _willSpawnShare);
            }
        }

        /// <summary>
        /// Zero-score bubble from the plain prefab with a fixed main gradient; its rarity label and
        /// secondary gradient keep their prefab values.
        /// </summary>
        private void CreateErrorScoreTag()
        {
            rarityBubble = Instantiate(scoreBubblePrefab);

            rarityBubble.GetComponent<RectTransform>().SetParent(answerLabel.transform.parent);
            rarityBubble.GetComponent<RectTransform>().localScale = new Vector3(1.0f, 1.0f, 1.0f);

            GameResultsScoreBubble scoreBubble = rarityBubble.GetComponent<GameResultsScoreBubble>();

            scoreBubble.scoreLabel.text = "0";

            scoreBubble.gradientController.colourOne = new Color(255 / 255.0f, 194 / 255.0f, 194 / 255.0f);
            scoreBubble.gradientController.colourTwo = new Color(248 / 255.0f, 187 / 255.0f, 187 / 255.0f);
        }

        /// <summary>
        /// A null score maps to COMMON and a duplicate to NOT_UNIQUE. Otherwise the rarity name
        /// from the server must exactly match a StringEnums member name. If it matches none,
        /// Undefined is returned.
        /// </summary>
        private StringEnums GetRarityStringKey()
        {
            if(_scoreInfo == null)
            {
                return StringEnums.RARITY_COMMON;
            }
            if(!_scoreInfo.isUnique)
            {
                return StringEnums.RARITY_NOT_UNIQUE;
            }

            // Matches the server rarity string to an enum member name. GetNames and GetValues list
            // members in the same order, so the found index also indexes values.
            string[] names = System.Enum.GetNames(typeof(StringEnums));
            StringEnums[] values = System.Enum.GetValues(typeof(StringEnums)) as StringEnums[];
            int index = System.Array.FindIndex(names, (string s) => { return s.Equals(_scoreInfo.GetRarityString()); });

            return index < 0 ? StringEnums.Undefined : values[index];
        }

        /// <summary>
        /// Creates a button under the label's parent, stretched horizontally, below the bubble. Its
        /// y is bubble y − half bubble height − half button height − 30, minus 90 more for a second
        /// button; e.g. bubble y −40 with heights 60 and 80 gives −140, or −230 as the second
        /// button.
        /// </summary>
        private void SpawnButton(GameObject buttonPrefab, bool isSecondButton = false)
        {
            GameObject buttonObj = GameObject.Instantiate(buttonPrefab);
            RectTransform buttonTrans = buttonObj.GetComponent<RectTransform>();

            buttonTrans.SetParent(answerLabel.transform.parent);
            buttonTrans.localScale = new Vector3(1.0f, 1.0f, 1.0f);

            buttonTrans.anchoredPosition = new Vector2(0.0f, rarityBubble.GetComponent<RectTransform>().anchoredPosition.y - (rarityBubble.GetComponent<RectTransform>().rect.height / 2) - (buttonTrans.rect.height/2) - 30.0f - (isSecondButton ? 90 : 0));

            // Zeroing the x offsets puts the left and right edges exactly on the anchors.
            buttonObj.GetComponent<RectTransform>().offsetMin = new Vector2(0.0f, buttonObj.GetComponent<RectTransform>().offsetMin.y);
            buttonObj.GetComponent<RectTransform>().offsetMax = new Vector2(0.0f, buttonObj.GetComponent<RectTransform>().offsetMax.y);

            // Only the most recent button is kept in _button. When share and dispute both exist,
            // this holds the dispute button; _shareButton keeps the share button.
            _button = buttonObj;

            // The prefab reference decides the press handler; the submitted-state prefab gets none
            // here.
            if (buttonPrefab == disputeButtonPrefab)
            {
                _button.GetComponent<GameResultsAnswerButton>().buttonPressed = DisputeButtonPressed;
            }
            else if (buttonPrefab == shareButtonPrefab)
            {
                _shareButton = buttonObj;
                _button.GetComponent<GameResultsAnswerButton>().buttonPressed = ShareButtonPressed;
            }
        }

        System.Collections.IEnumerator DelayThenLayout()
        {
            // Resumes at the end of the current frame, after layout and rendering, then
            // repositions the bubble once more.
            yield return new WaitForEndOfFrame();

            LayoutAnswer(true);
        }

        /// <summary>
        /// Opens the dispute dialog with this row's data and listens for its result;
        /// DisputeComplete removes the listener again.
        /// </summary>
        public void DisputeButtonPressed()
        {
            AppHub.eventDispatcher.Dispatch(ResultsEvents.SHOW_DISPUTE_DIALOG, disputeInformation);
            AppHub.eventDispatcher.AddListener(ResultsEvents.DISPUTE_COMPLETE, DisputeComplete);
        }

        public void ShareButtonPressed()
        {
            Dictionary<string, string> share_data = new Dictionary<string, string>();

            // Returns without sharing when there is no rarity data, because the payload is built
            // from its story.
            if (_scoreInfo == null || _scoreInfo.rarityValue == null)
            {
                return;
            }

            share_data["rare_answer"] = Configurations.ServerConfiguration.PrependCDNUrl("../open_graph/" + _scoreInfo.rarityValue.story, false);

            share_data["answer"] = disputeInformation.answer;
            share_data["category"] = disputeInformation.categoryTitle;
            share_data["fb:explicitly_shared"] = "true";

            Jalnodor.AppHub.eventDispatcher.Dispatch(SquashFacebookEvents.LOGIN_AND_SHARE, new FacebookShareData("/me/scattergories:found", 
                                                                           share_data, 
                                                                           ShareButtonCallback, 
                                                                           "rare_answer"));
            
            // The button stays disabled until ShareButtonCallback reports a failure, so only one
            // share is pending at a time; after a success it stays disabled.
            _shareButton.GetComponentInChildren<Button>().interactable = false;
        }

        void ShareButtonCallback(OpenGraphShareResponse response)
        {
            if(!response.success)
            {
                _shareButton.GetComponentInChildren<Button>().interactable = true;
            }
        }
        /// <summary>
        /// data is cast to bool. True means the dispute was submitted, so the dispute button is
        /// replaced by the submitted-state button in the same slot, which is the second slot if a
        /// share button exists.
        /// </summary>
        void DisputeComplete(object data)
        {
            if((bool)data)
            {
                // We want to remove the button.
                Destroy(_button);

                SpawnButton(disputeSubmittedButtonPrefab, _willSpawnShare);
            }

            // Unregistered on every completion, so another press is needed to listen again.
            AppHub.eventDispatcher.RemoveListener(ResultsEvents.DISPUTE_COMPLETE, DisputeComplete);
        }

        /// <summary>
        /// Called by the content block once the row comes into view. It plays the Correct or Wrong
        /// trigger, strikes through duplicates (or every row when TEMP_LINE_TEST is set), plays a
        /// sound and reveals the bubble.
        /// </summary>
        public void PerformAnimation()
        {
            if(_isCorrect)
            {
                 gameObject.GetComponent<Animator>().SetTrigger("Correct");
            }
            else
            {
                gameObject.GetComponent<Animator>().SetTrigger("Wrong");
            }
            
            StringEnums raritystring = GetRarityStringKey();

            if((_scoreInfo != null && !_scoreInfo.isUnique) || TEMP_LINE_TEST)
            {
                SpawnCrossOut();
            }

            // COMMON rarity plays the normal sound; every other key, including NOT_UNIQUE and
            // Undefined, plays the rare one.
            Sound.IAudioSourceController sfx = AppHub.soundManager.CreateSound(raritystring == StringEnums.RARITY_COMMON ? Sounds.ScoreShown : Sounds.ScoreShownRare, true);
            sfx.Play(false);

            StartCoroutine(DelayABitThenSpawnBubble());
        }

        /// <summary>
        /// The bubble's Spawn trigger fires half a second after the row's own animation starts.
        /// </summary>
        System.Collections.IEnumerator DelayABitThenSpawnBubble()
        {
            yield return new WaitForSeconds(0.5f);
            rarityBubble.GetComponentInChildren<Animator>().SetTrigger("Spawn");
        }
    }
}
