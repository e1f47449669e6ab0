/*
 * On-screen keyboard that builds rows of key objects from layout strings and collects the typed
 * text. BuildKeyboard, also available from the context menu, creates main and alt roots, two
 * corner marker transforms and one key per space-separated token, then widens multi-unit special
 * keys and pads short rows. At runtime Awake gathers every Key child and wires press handlers that
 * append to keyboardInput, raise onChanged or invoke onSubmit; Update repeats deletes while the
 * delete key is held. Other methods switch between the roots and enable, disable or focus keys by
 * character.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Nucleus;
using Jalnodor.EventSystem;

namespace Jalnodor.Squash.Services.CustomKeyboard
{
    [RequireComponent(typeof(RectTransform))]
    public class Keyboard : MonoBehaviour
    {

        [SerializeField]
        private CanvasScaler canvasScalar;

        public GameObject keyPrefab;
        [SerializeField]
        private int fontSize = 28;
        [SerializeField]
        private bool shouldClearOnSubmit;
        public float spaceBetweenRows = 4;
        public float keySpacing = 4;

        /// <summary>
        /// -1 equals NO_INPUT_LIMIT and means no cap; otherwise OnKeyPressDown rejects any key
        /// whose value would push the input past this length.
        /// </summary>
        public int maxNumInputCharacters = -1;
        /// <summary>
        /// Seconds between repeated deletes once the initial hold time has expired.
        /// </summary>
        [SerializeField]
        private float deleteKeySpeed = 0.1f;
        /// <summary>
        /// Seconds the delete key must stay held after its first delete before repeating begins.
        /// </summary>
        [SerializeField]
        private float deleteKeyInitialHoldTime = 0.3f;
        private bool deleteKeyDown;
        /// <summary>
        /// Countdown read by Update. A press sets it to the initial hold time, and each repeat
        /// resets it to deleteKeySpeed.
        /// </summary>
        private float _remainingTime;

        /// <summary>
        /// Anchored y position that SwitchKeyboard uses to move the inactive root out of view while
        /// leaving it active.
        /// </summary>
        private const float HIDE_OFFSET = -2000;
        private const int NO_INPUT_LIMIT = -1;

        public KeyLayout mainKeyboard;
        [HideInInspector]
        public RectTransform _mainRoot;
        public KeyLayout altKeyboard;
        [HideInInspector]
        public RectTransform _altRoot;

        [Range(0.1f, 10)]
        public float animationLength = 4f;
        /// <summary>
        /// Starts at -1, which is outside the 0 and 1 cases that SwitchKeyboard handles.
        /// </summary>
        protected int _activeType = -1;

        /// <summary>
        /// Created by BuildKeyboard at the top-left and bottom-right anchors. FocusKeys scales each
        /// key's animation time by its distance from the start marker relative to the distance
        /// between the two markers.
        /// </summary>
        private RectTransform _animationStartXform;
        private RectTransform _animationEndXform;

        /// <summary>
        /// Preferred width of the first ordinary key built; it acts as one key unit in
        /// BuildKeyboard's layout math. Once set, later builds by this instance keep the same
        /// value.
        /// </summary>
        protected float keyPrefferedWidth = -1;

        public List<SpecialKey> specialKeys;

        /// <summary>
        /// Last focus list and flags given to the public FocusKeys, replayed by the protected
        /// overload.
        /// </summary>
        protected List<char> _keysInFocus = new List<char>();

        protected bool _ignoreSpecial;
        protected bool _inverseFocus;

        public string keyboardInput = string.Empty;

        [SerializeField]
        public StringEvent onChanged = new StringEvent();
        [SerializeField]
        public StringEvent onSubmit = new StringEvent();

        private Button submitKeyButton;

        /// <summary>
        /// Filled once in Awake, so keys created by a later BuildKeyboard call are not in it.
        /// </summary>
        private Key[] _keys;

        /// <summary>
        /// Keys under both the main and alt roots are collected and wired, including keys under an
        /// inactive root.
        /// </summary>
        void Awake()
        {
            _keys = this.GetComponentsInChildren<Key>(true);
            this.InitButtonEventHandlers();
        }

        /// <summary>
        /// Submit keys and ordinary keys both route press-down to OnKeyPressDown. The delete key
        /// sets the hold flag on press-down and clears it on click or pointer exit, which starts
        /// and stops the repeat in Update.
        /// </summary>
        private void InitButtonEventHandlers()
        {
            for (int i = 0; i < this._keys.Length; i++)
            {
                // Declared inside the loop body, so each delegate captures its own key rather than
                // one shared variable.
                Key key = this._keys[i];

                if (key.specialName == SpecialKeyName.Submit)
                {
                    // Kept for EnableSubmitKey; if several submit keys exist, the last one in the
                    // array wins.
                    this.submitKeyButton = key;

                    key.onPressedDown = delegate ()
                    {
                        this.OnKeyPressDown(key);
                    };
                }
                else if (key.specialName == SpecialKeyName.Delete)
                {
                    key.onPressedDown = delegate ()
                    {
                        this.OnDeleteKeyPress(true);
                    };
                    key.onClick.AddListener(delegate ()
                    {
                        this.OnDeleteKeyPress(false);
                    });

                    key.onExit = delegate ()
                    {
                        this.OnDeleteKeyPress(false);
                    };
                }
                else
                {
                    key.onPressedDown = delegate ()
                    {
                        this.OnKeyPressDown(key);
                    };
                }
            }
        }

        public void EnableSubmitKey(bool enable)
        {
            this.submitKeyButton.interactable = enable;
        }

        public void ClearKeyboard()
        {
            this.keyboardInput = string.Empty;
            this.onChanged.Invoke(this.keyboardInput);
        }

        /// <summary>
        /// Pressing deletes one character at once and arms the hold timer. Releasing only clears
        /// the flag, so Update stops repeating.
        /// </summary>
        private void OnDeleteKeyPress(bool down)
        {
            this.deleteKeyDown = down;

            if (down == true)
            {
                this.DeleteLastChar();
                this._remainingTime = this.deleteKeyInitialHoldTime;
            }
        }

        /// <summary>
        /// onSubmit receives the text before the optional clear. onChanged then fires for every
        /// key, reporting the empty text when shouldClearOnSubmit is set.
        /// </summary>
        private void OnKeyPressDown(Key key)
        {
            if (key.specialName == SpecialKeyName.Submit)
            {
                this.onSubmit.Invoke(this.keyboardInput);
                if (this.shouldClearOnSubmit)
                    this.keyboardInput = string.Empty;
            }
            else
            {
                // Example: with a limit of 5 and input ABCD, a one-character value is appended
                // (1+4 <= 5) but a two-character value is rejected (2+4 > 5). The whole value is
                // dropped, not truncated.
                if (maxNumInputCharacters == NO_INPUT_LIMIT
                    || key.value.Length + keyboardInput.Length <= maxNumInputCharacters)
                {
                    keyboardInput += key.value;
                }
            }

            this.onChanged.Invoke(this.keyboardInput);
        }

        /// <summary>
        /// onChanged fires even when the input was already empty and nothing was removed.
        /// </summary>
        private void DeleteLastChar()
        {
            if (this.keyboardInput.Length > 0)
                this.keyboardInput = this.keyboardInput.Substring(0, this.keyboardInput.Length - 1);

            this.onChanged.Invoke(this.keyboardInput);
        }

        /// <summary>
        /// Example with the defaults: a press sets the timer to 0.3, and after about 0.3 s of
        /// frames it drops below zero. One character is then deleted and the timer becomes 0.1, so
        /// deletes continue roughly every 0.1 s while the key is held.
        /// </summary>
        public void Update()
        {
            if (this.deleteKeyDown == true)
            {
                if (this._remainingTime < 0)
                    return;

                this._remainingTime -= Time.deltaTime;

                if (this._remainingTime < 0)
                {
                    this._remainingTime = this.deleteKeySpeed;
                    this.DeleteLastChar();
                }
            }            
        }

        private void DisplayEditorWarning(string msg)
        {
            Debug.LogWarning(msg);
        }

        /// <summary>
        /// Makes a 1x1 marker pinned to the given anchor with zero offset, so its world rect sits
        /// at that corner of the keyboard.
        /// </summary>
        private RectTransform CreateAnimationEndPointXform(string name, Vector2 anchorMax)
        {
            RectTransform xform = new GameObject(name, typeof(RectTransform)).GetComponent<RectTransform>();
            xform.SetParent(this.transform);
            xform.anchorMin = xform.anchorMax = anchorMax;
            xform.anchoredPosition = Vector2.zero;
            xform.sizeDelta = Vector2.one;
            return xform;
        }

        /// <summary>
        /// Row spacing doubles as padding on all four sides. The local scale is reset after
        /// SetParent because parenting keeps the world transform and can leave a non-unit local
        /// scale.
        /// </summary>
        private RectTransform CreateKeyboardRootXform(string name)
        {
            RectOffset rectOffset = new RectOffset((int)spaceBetweenRows, (int)spaceBetweenRows, (int)spaceBetweenRows, (int)spaceBetweenRows);

            RectTransform root = new GameObject(name, typeof(VerticalLayoutGroup)).GetComponent<RectTransform>();

            var layout = root.GetComponent<VerticalLayoutGroup>();
            root.SetParent(this.GetComponent<RectTransform>());
            layout.spacing = this.spaceBetweenRows;
            layout.padding = rectOffset;
            root.MakeFullSize();
            root.localScale = Vector3.one;

            return root;
        }

        /// <summary>
        /// Deletes first, so repeated builds do not stack roots. Empty main rows only log a
        /// warning, and an alt root, when present, is built and then deactivated so the main layout
        /// shows first.
        /// </summary>
        [ContextMenu("Build Keyboard")]
        public void BuildKeyboard()
        {
            this.DeleteKeyboard();
            this._animationStartXform = this.CreateAnimationEndPointXform("Animation Start", new Vector2(0, 1));
            this._animationEndXform = this.CreateAnimationEndPointXform("Animation End", new Vector2(1, 0));

            if (mainKeyboard.rows.Count == 0)
            {
                DisplayEditorWarning("Main keyboard rows are not set. Cannot build MAIN keyboard.");
            }
            else
            {
                // After DeleteKeyboard destroys the old root, Unity's destroyed-object check makes
                // this field compare equal to null, so a fresh root is created.
                if (this._mainRoot == null)
                    this._mainRoot = this.CreateKeyboardRootXform("Main Keyboard");

                BuildKeyboard(mainKeyboard.rows, this._mainRoot);
            }

            if (altKeyboard.rows.Count != 0)
            {
                if (this._altRoot == null)
                    this._altRoot = this.CreateKeyboardRootXform("Alt  Keyboard");

                BuildKeyboard(altKeyboard.rows, this._altRoot);
            }

            // SwitchKeyboard reactivates this root when the alt type is chosen.
            if (this._altRoot != null)
                this._altRoot.gameObject.SetActive(false);
        }

        /// <summary>
        /// Linear search by charID; the first match wins. Null means the token is not special, and
        /// BuildKeyboard then makes an ordinary character key from it.
        /// </summary>
        SpecialKey GetSpecialKey(string charID)
        {
            for (int i = 0; i < this.specialKeys.Count; i++)
            {
                SpecialKey key = this.specialKeys[i];
                if (key.charID == charID)
                    return key;
            }

            return null;
        }

        /// <summary>
        /// The prefab's first child gets an Image when a sprite is given, otherwise a black centred
        /// Text showing keyDisplay. The Key component receives the special name, the value that
        /// gets typed, and the charID used by the focus code.
        /// </summary>
        GameObject CreateKeyObject(GameObject row, string charID, string keyDisplay, string keyValue, Sprite sprite = null, SpecialKeyName specialName = SpecialKeyName.NONE)
        {
            var keyObj = GameObject.Instantiate(keyPrefab);
            RectTransform keyXform = keyObj.GetComponent<RectTransform>();
            keyXform.SetParent(row.GetComponent<RectTransform>());

            // Reset after parenting for the same reason as the roots: SetParent keeps the world
            // scale.
            keyXform.localScale = Vector3.one;
            keyXform.name = "Key " + charID;
            var textObj = keyXform.GetChild(0);

            if (textObj != null)
            {
                if (sprite != null)
                {
                    var iconImage = textObj.gameObject.AddComponent<Image>();
                    iconImage.sprite = sprite;
                    iconImage.preserveAspect = true;
                }
                else
                {
                    var textField = textObj.gameObject.AddComponent<Text>();
                    textField.text = keyDisplay;
                    textField.fontSize = fontSize;
                    textField.color = Color.black;
                    textField.alignment = TextAnchor.MiddleCenter;
                }
            }

            var keyComponent = keyObj.GetComponent<Key>();
            keyComponent.specialName = specialName;
            keyComponent.value = keyValue;
            keyComponent.charID = charID;

            return keyObj;
        }

        /// <summary>
        /// Works in two passes. The first creates a row per layout entry and a key per token while
        /// summing each row's preferred widths. The second finds the widest row, computes the key
        /// width that fills the native screen width, widens special keys of more than one unit, and
        /// pads narrower rows on both sides.
        /// </summary>
        private void BuildKeyboard(List<RowLayout> rowInfo, Transform root)
        {
            float[] numUnitsInRow = new float[rowInfo.Count];
            HorizontalLayoutGroup[] rowLayoutGroups = new HorizontalLayoutGroup[rowInfo.Count];

            List<float> specialKeySpacePerUnit = new List<float>();
            List<LayoutElement> specialKeyRects = new List<LayoutElement>();

            for (int rowNum = 0; rowNum < rowInfo.Count; rowNum++)
            {
                //Rows
                GameObject rowObj = new GameObject("Row " + rowNum, typeof(HorizontalLayoutGroup));
                RectTransform rowXform = rowObj.GetComponent<RectTransform>();

                rowXform.SetParent(root);
                rowXform.localScale = Vector3.one;
                rowObj.GetComponent<HorizontalLayoutGroup>().spacing = keySpacing;
                var rowLayoutElement = rowObj.AddComponent<LayoutElement>();
                rowLayoutElement.flexibleHeight = 1;
                rowLayoutElement.flexibleWidth = 1;

                rowLayoutGroups[rowNum] = rowObj.GetComponent<HorizontalLayoutGroup>();

                char[] delimiter = { ' ' };
                // Example: the row string "Q W  E" splits into Q, W and E; the repeated space
                // yields no empty key.
                string[] keys = rowInfo[rowNum].keys.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < keys.Length; i++)
                {
                    SpecialKey specialKey = GetSpecialKey(keys[i]);
                    bool isSpecialKey = specialKey != null;
                    GameObject keyObj = null;

                    if (isSpecialKey)
                    {
                        keyObj = CreateKeyObject(rowObj, specialKey.charID, specialKey.charID, specialKey.text, specialKey.sprite, specialKey.name);
                        LayoutElement le = keyObj.GetComponent<LayoutElement>();
                        // A special key's width is the prefab width times keyWidth; for example,
                        // 60 times 1.5 gives 90. Only keys wider than one unit are kept for the
                        // spacing adjustment below.
                        le.preferredWidth = le.preferredWidth * specialKey.keyWidth;

                        numUnitsInRow[rowNum] += le.preferredWidth;
                        if (specialKey.keyWidth > 1)
                        {
                            specialKeySpacePerUnit.Add(specialKey.keyWidth);
                            specialKeyRects.Add(le);
                        }
                    }
                    else
                    {
                        keyObj = CreateKeyObject(rowObj, keys[i], keys[i], keys[i]);

                        // The first ordinary key fixes the unit width for every later row.
                        if (keyPrefferedWidth < 0) { keyPrefferedWidth = keyObj.GetComponent<LayoutElement>().preferredWidth; }

                        numUnitsInRow[rowNum] += keyObj.GetComponent<LayoutElement>().preferredWidth;
                    }
                }
            }

            //Unit size of longest row
            float max = 0;
            for (int rowNum = 0; rowNum < numUnitsInRow.Length; rowNum++)
            {
                if (numUnitsInRow[rowNum] > max)
                {
                    max = numUnitsInRow[rowNum];
                }
            }
            // 640 is the fallback when the canvas scaler or main camera is missing. Otherwise the
            // width is the camera aspect times the reference height; for example, 16/9 at 1080
            // gives 1920.
            float nativeWidth = 640f;

            if (canvasScalar != null && Camera.main != null)
            {
                var aspect = Camera.main.aspect;
                var resolution = canvasScalar.referenceResolution;

                nativeWidth = aspect * resolution.y;
            }
            else
            {
                DisplayEditorWarning("Could not set native width of keyboard");
                if (canvasScalar == null)
                    DisplayEditorWarning("CanvasScalar is null");
                if (Camera.main == null)
                    DisplayEditorWarning("Camera.main is null");
            }

            //Amount of keys to fit
            int max_num_keys = Mathf.FloorToInt(max / keyPrefferedWidth);
            // Example: a widest row of 600 with 60-wide keys fits 10 keys with 9 gaps of 4, which
            // is 36. At a native width of 1920, each key needs (1920 - 36) / 10 = 188.4.
            float keySpace = keySpacing * (max_num_keys - 1);
            float keySizeNeeded = (nativeWidth - keySpace) / max_num_keys;

            //We need to divide the spacing we need by the preferred with to determine ratio
            float ratio = keyPrefferedWidth / keySizeNeeded * keySpacing;

            //Update special keys
            for (int i = 0; i < specialKeyRects.Count; i++)
            {
                // Continuing the example, ratio = 60 / 188.4 * 4, about 1.27. A special key of 2
                // units therefore grows by about 1.27, and one of 3 units by about 2.55.
                specialKeyRects[i].preferredWidth += ratio * (specialKeySpacePerUnit[i] - 1);
            }

            for (int rowNum = 0; rowNum < rowInfo.Count; rowNum++)
            {
                if (numUnitsInRow[rowNum] < max)
                {
                    // Continuing the example, a row of 480 is 120 short, and floor(120 / 60) = 2
                    // keys are missing. Each side gets 2 / 2 * (188.4 + 4) = 192.4, truncated to
                    // 192.
                    float delta = max - numUnitsInRow[rowNum];
                    float num = Mathf.Floor(delta / keyPrefferedWidth);
                    RectOffset padding = rowLayoutGroups[rowNum].padding;

                    float neededSize = (num / 2f * (keySizeNeeded + keySpacing));
                    padding.left = padding.right = (int)neededSize;
                }
            }
        }

        /// <summary>
        /// DestroyImmediate lets this also run from the editor context menu outside play mode. The
        /// fields keep their references, which Unity's null check then reports as null.
        /// </summary>
        [ContextMenu("Delete Keyboard")]
        public void DeleteKeyboard()
        {
            if (this._animationStartXform != null)
                DestroyImmediate(this._animationStartXform.gameObject);

            if (this._animationEndXform != null)
                DestroyImmediate(this._animationEndXform.gameObject);

            if (this._mainRoot != null)
                DestroyImmediate(this._mainRoot.gameObject);

            if (this._altRoot != null)
                DestroyImmediate(this._altRoot.gameObject);
        }

        /// <summary>
        /// Stops any delete repeat first. It then enables only keys whose value equals one of the
        /// given characters in upper case; for example, "ab" enables the keys valued A and B. A
        /// multi-character value never matches, and the default empty string disables every key.
        /// </summary>
        public void DisableAllKeysExcept(string enabledKeys = "")
        {
            this.OnDeleteKeyPress(false);

            //Iterate over all the keys
            for (int i = 0; i < this._keys.Length; i++)
            {
                Key key = this._keys[i];
                bool enable = false;

                //Search through the enabledKeys to see if the keys are disabled or not
                for (int j = 0; j < enabledKeys.Length; j++)
                {
                    if (key.value == enabledKeys[j].ToString().ToUpper())
                    {
                        enable = true;
                        break;
                    }
                }

                if (enable)
                    key.interactable = true;
                else
                    key.interactable = false;
            }
        }

        public void EnableAllKeys()
        {
            for (int i = 0; i < this._keys.Length; i++)
            {
                Key key = this._keys[i];
                key.interactable = true;
            }
        }

        /// <summary>
        /// A repeated call with the active type returns early. The hidden root stays active and is
        /// moved to HIDE_OFFSET; only the alt root is reactivated here, undoing BuildKeyboard's
        /// deactivation. Any other value still updates _activeType but moves nothing.
        /// </summary>
        public void SwitchKeyboard(KeyboardType type)
        {
            int index = (int)type;

            if (index == this._activeType)
                return;

            Vector2 disableLocation = new Vector2(0, HIDE_OFFSET);

            this._activeType = index;
            switch (this._activeType)
            {
                case 0: //Main
                    (this._mainRoot.transform as RectTransform).anchoredPosition = Vector2.zero;
                    (this._altRoot.transform as RectTransform).anchoredPosition = disableLocation;
                    break;

                case 1: //Alt
                    this._altRoot.gameObject.SetActive(true);
                    (this._mainRoot.transform as RectTransform).anchoredPosition = disableLocation;
                    (this._altRoot.transform as RectTransform).anchoredPosition = Vector2.zero;
                    break;
            }
        }

        /// <summary>
        /// Collects the keys under each row of whichever roots are active in the hierarchy. The alt
        /// root counts once SwitchKeyboard has reactivated it, even while it sits off screen.
        /// GetComponentsInChildren here skips inactive key objects.
        /// </summary>
        public List<Key> GetKeys(bool getOnlyActive = true)
        {
            List<Key> keys = new List<Key>();
            //Active should be main
            if (this._mainRoot.gameObject.activeInHierarchy)
            {
                for (int i = 0; i < this._mainRoot.childCount; i++)
                {
                    keys.AddRange(this._mainRoot.GetChild(i).GetComponentsInChildren<Key>());
                }
            }

            if (this._altRoot != null && this._altRoot.gameObject.activeInHierarchy)
            {
                for (int i = 0; i < this._altRoot.childCount; i++)
                {
                    keys.AddRange(this._altRoot.GetChild(i).GetComponentsInChildren<Key>());
                }
            }

            return keys;
        }


        /// <summary>
        /// Replays the last focus settings instantly with fastSwitch and no animation, or resets
        /// every key when no focus list is stored.
        /// </summary>
        protected void FocusKeys()
        {
            if (this._keysInFocus.Count > 0)
            {
                this.FocusKeys(this._keysInFocus, this._ignoreSpecial, false, true, this._inverseFocus);
            }
            else
            {
                this.ResetKeys(true);
            }
        }

        /// <summary>
        /// Stores its arguments for replay, then decides for each key whether it should be enabled.
        /// fastSwitch applies that state directly. Otherwise a key that should be disabled gets a
        /// disable time proportional to its distance from the start marker when useAnimation is
        /// set.
        /// </summary>
        public void FocusKeys(List<char> keysToFocus, bool ignoreSpecial, bool useAnimation, bool fastSwitch = false, bool inverseFocus = false)
        {
            // Stored by reference, so ResetKeys clearing _keysInFocus also empties the caller's
            // list.
            this._keysInFocus = keysToFocus;
            this._ignoreSpecial = ignoreSpecial;
            this._inverseFocus = inverseFocus;

            List<Key> keys = this.GetKeys(false);

            if (keys.Count < 0)
                return;

            //source of the animation
            var startXformRect = this._animationStartXform.GetWorldRect();
            Vector2 startPos = new Vector2(startXformRect.xMin, startXformRect.yMin);

            //Target of the animation
            var endXformRect = this._animationEndXform.GetWorldRect();
            Vector2 endPos = new Vector2(endXformRect.xMin, endXformRect.yMin);

            //Get the distance of the key animation = length of animation
            float totalAniDistance = (endPos - startPos).magnitude;

            //Distance the key will travel
            RectTransform keyXform = null;
            float maxYieldTime = 0;

            foreach (Key key in keys)
            {
                float timeToYield = 0;

                keyXform = key.GetComponent<RectTransform>();

                var rect = keyXform.GetWorldRect();
                var keyCenterPos = new Vector2(rect.center.x, rect.center.y);

                var keyToTargetVec2 = keyCenterPos - startPos;
                float targetDistance = keyToTargetVec2.magnitude;
                // Example: a key 150 from the start point, with markers 600 apart, gives 0.25;
                // times an animationLength of 4, that passes 1 second to Disable.
                float distance01 = targetDistance / totalAniDistance;

                float animationTime = distance01 * this.animationLength;

                // Ordinary keys match on the first character of charID. Focusing ['A'] without
                // inverse disables every ordinary key except A, while inverseFocus disables only
                // A. Special keys stay enabled only when ignoreSpecial is true.
                bool shouldBeEnabled = true;

                //If this is a set of characters
                if (key.specialName == SpecialKeyName.NONE)
                {
                    //Check in this list the characters are contained or not - and then make sure that they are the same state as we want
                    if (keysToFocus.Contains(key.charID[0]) == inverseFocus)
                        shouldBeEnabled = false;
                }
                else
                {
                    //This isn't a character - so do we want it enabled or disabled
                    if (!ignoreSpecial)
                        shouldBeEnabled = false;
                }

                //Special case where we want to change the state of a key without any animations or messing with the animation
                if (fastSwitch)
                {
                    key.FastStateChange(shouldBeEnabled);
                }
                else
                {
                    if (shouldBeEnabled == false)
                    {
                        if (useAnimation)
                        {
                            timeToYield = key.Disable(animationTime);
                        }
                        else
                        {
                            timeToYield = key.Disable();
                        }
                    }
                    else
                    {
                        if (key.isEnabled == false)
                            timeToYield = key.enableAnimLength;
                    }
                }

                if (timeToYield > maxYieldTime)
                    maxYieldTime = timeToYield;
            }
        }
        /// <summary>
        /// Clears the stored focus list, then enables every key, directly with fastSwitch or
        /// through isEnabled otherwise, and sets cancelDisable on each key.
        /// </summary>
        public void ResetKeys(bool fastSwitch = false)
        {
            this._keysInFocus.Clear();

            List<Key> keys = GetKeys(false);

            if (keys.Count < 0)
                return;

            foreach (Key key in keys)
            {
                if (fastSwitch)
                    key.FastStateChange(true);
                else
                    key.isEnabled = true;

                key.cancelDisable = true;
            }
        }

        /// <summary>
        /// Replaces the text without the length check that typed keys go through, and still raises
        /// onChanged.
        /// </summary>
        public void OverrideInputString(string input)
        {
            this.keyboardInput = input;
            this.onChanged.Invoke(this.keyboardInput);
        }
    }
}
