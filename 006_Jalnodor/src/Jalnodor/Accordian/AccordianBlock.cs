/*
 * Drives one collapsible block of an accordion: a header sits above a content window whose height
 * runs from zero to a maximum, and the user's content sits in a padded holder that slides inside
 * that window. SetUserContentObj attaches the content and applies its settings; once the content
 * reports init complete, the holder is sized and anchored and the arrow is snapped to match.
 * Callers then change the window through IncreaseDisplayHeight, SetContentDisplayHeight or
 * ScrollUserContent. Every height change rebuilds the block rect so the window stays under the
 * header, and visibility changes are passed on to the content.
 */
using Jalnodor.Squash.Util;
using TMPro;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace Jalnodor.Accordian
{
    public class AccordianBlock : UIBehaviour
    {
        /// <summary>
        /// Tolerance for float comparisons of heights and edge coordinates in GetVisibility and
        /// GetContentAnchor, so near-equal layout values count as equal.
        /// </summary>
        private const float EPSILON = .005f;

        [SerializeField] private RectTransform _statusIndicatorTrans     = null;
        [SerializeField] private RectTransform _blockDisplayTrans        = null;
        [SerializeField] private RectTransform _headerTrans              = null;
        [SerializeField] private RectTransform _contentDisplayTrans      = null;
        /// <summary>
        /// Holder that user content is parented under; it is moved inside _contentDisplayTrans for
        /// anchoring and scrolling, and its height is compared against the display cap.
        /// </summary>
        [SerializeField] private RectTransform _userContentPaddedTrans   = null;

        // filled on SetUserContentObj
        private GameObject _userContentObj              = null;
        private RectTransform _userContentTrans         = null;
        private AbstractAccordianBlockContent _userContentInterface = null;
        
        [SerializeField] private TextMeshProUGUI _headerTitle                = null;
        [SerializeField] private GameObject _headerTopShadow             = null;
        [SerializeField] private GameObject _headerBottomShadow          = null;
        [SerializeField] private GameObject _headerBackground            = null;

        
        /// <summary>
        /// Filled at the end of InitContentAttributes with every text under the header, overlay
        /// texts included; UpdateHeaderOpacity fades these, so it needs that call first.
        /// </summary>
        private TextMeshProUGUI[] _headerTextComponents;
        
        [SerializeField] private Image _headerArrowImage                 = null;
        /// <summary>
        /// Cleared in OnContracted; OnContentVisibilityChange plays the partial-expansion arrow
        /// tween only while it is false.
        /// </summary>
        private bool _arrowExpandedAnimationHasPlayed;


        /// <summary>
        /// Cap on the visible content height. While it is float.MaxValue,
        /// GetMaxContentDisplayHeight falls back to the padded holder height and
        /// SupportsSubScrolling stays false.
        /// </summary>
        private float _maxContentDisplayHeight = float.MaxValue;

        private bool _supportsPadding;

        /// <summary>
        /// Arrow angles about z: 180 degrees when contracted, 0 when expanded.
        /// </summary>
        private Vector3 statusContractedRotation = new Vector3(0, 0, 180);
        private Vector3 statusExpandedRotation = new Vector3(0,0,0);

        [SerializeField] private float _statusIndicatorDuration = .25f;

        /// <summary>
        /// Visible height, in layout units, that a non-contracted, non-expanded window must pass
        /// before the arrow turns to its expanded angle.
        /// </summary>
        [SerializeField] private float _animate_expansion_threshold = 20;

        #region UIBehaviour Functions

        /// <summary>
        /// Read in OnUserContentInitComplete: when false, the padded holder is shrunk to the
        /// content's own height.
        /// </summary>
        public void SupportsPadding(bool padIt)
        {
            _supportsPadding = padIt;
        }

        public void SetTitle( String title )
        {
            _headerTitle.text = title;
        }

        public string GetTitle()
        {
            return _headerTitle.text;
        }

        private Vector3 _statusRotation = Vector3.zero;
        #endregion
        #region Blocks Functions

        /// <summary>
        /// Forwarded only when SetUserContentObj found a content component; OnTransitionInComplete
        /// works the same way.
        /// </summary>
        public void BeginTransitionIn(bool returnedToView)
        {
            if(_userContentInterface == null)
            {
                return;
            }
            _userContentInterface.BeginTransitionIn(returnedToView);
        }

        public void OnTransitionInComplete(bool returnedToView)
        {
            if (_userContentInterface == null)
            {
                return;
            }
            _userContentInterface.OnTransitionInComplete(returnedToView);
        }

        /// <summary>
        /// With a hidden header background, fades the header texts and arrow as the block opens:
        /// alpha = 1 - visible / max. For example, 150 shown of 300 gives 0.5, fully open gives 0
        /// and closed gives 1.
        /// </summary>
        private void UpdateHeaderOpacity()
        {
            if (_userContentInterface != null && _userContentInterface.HideHeaderBackground())
            {
                float pct = 1 - GetContentDisplayHeight() / GetMaxContentDisplayHeight();

                for (int i = 0; i < _headerTextComponents.Length; ++i)
                {
                    Color _headerTextColor = _headerTextComponents[i].color;
                    _headerTextColor.a = pct;
                    _headerTextComponents[i].color = _headerTextColor;
                }

                Color arrowColor = _headerArrowImage.color;
                arrowColor.a = pct;
                _headerArrowImage.color = arrowColor;
            }
        }

        /// <summary>
        /// Applies the content's header and background settings to this block's graphics and places
        /// an optional overlay in the header.
        /// </summary>
        public void InitContentAttributes(AbstractAccordianBlockContent contentInterface)
        {
            SetTitle(contentInterface.GetHeaderTitle());

            // With the header background hidden, clipping moves from the content window to the
            // whole block, so the block image and mask take the place of the header graphics.
            if (contentInterface.HideHeaderBackground())
            {
                _headerTopShadow.SetActive(false);
                _headerBottomShadow.SetActive(false);
                _headerBackground.SetActive(false);

                // disable the block content display
                _contentDisplayTrans.gameObject.GetComponent<Image>().enabled = false;
                _contentDisplayTrans.gameObject.GetComponent<Mask>().enabled = false;

                // enable the block display - effectively turning on the whole element
                _blockDisplayTrans.gameObject.GetComponent<Image>().enabled = true;

                // apply mask here
                _blockDisplayTrans.gameObject.GetComponent<Mask>().enabled = true;
            }
            else
            {
                // set header color
                GradientController gc = _headerTrans.gameObject.GetComponentInChildren<GradientController>();
                gc.colourOne = contentInterface.GetHeaderColourOne();
                gc.colourTwo = contentInterface.GetHeaderColourTwo();
            }

            Image paddedTransImg = _userContentPaddedTrans.gameObject.GetComponent<Image>();
            if (contentInterface.DisableBackground())
            {
                paddedTransImg.enabled = false;
            }
            else
            {
                paddedTransImg.enabled = true;
                // set background color
                paddedTransImg.color = contentInterface.GetContentBackgroundColour();
            }

            // create overlay if necessary
            GameObject overlay = contentInterface.GetHeaderOverlay();
            if (overlay != null)
            {
                // Anchor and pivot are set at the header's right middle, then the overlay is
                // shifted left by half its width, so its right edge sits on the header's right
                // edge.
                RectTransform overlayTransform = overlay.GetComponent<RectTransform>();
                overlayTransform.SetParent(_headerTrans, false);
                overlayTransform.anchorMax = new Vector2(1, .5f);
                overlayTransform.anchorMin = overlayTransform.anchorMax;
                overlayTransform.pivot = new Vector2(.5f, .5f);
                overlayTransform.anchoredPosition = new Vector2(-1 * overlayTransform.rect.width / 2, 0);
            }

            // Gathered after the overlay is parented, so the overlay's texts fade along with the
            // header.
            _headerTextComponents = _headerTrans.gameObject.GetComponentsInChildren<TextMeshProUGUI>();
        }

        /// <summary>
        /// Parents the content under the padded holder without keeping its world position. Content
        /// without an AbstractAccordianBlockContent component is parented but gets no settings,
        /// callbacks or sizing.
        /// </summary>
        public void SetUserContentObj( GameObject content )
        {
            _userContentObj = content;
            _userContentTrans = _userContentObj.GetComponent<RectTransform>();
            _userContentTrans.SetParent(_userContentPaddedTrans.transform, false);
            _userContentInterface = _userContentObj.GetComponent<AbstractAccordianBlockContent>();

            if (_userContentInterface == null)
            {
                return;
            }

            InitContentAttributes(_userContentInterface);

            // May call OnUserContentInitComplete at once if the content has already finished its
            // init, as AccordianBlockContent does.
            _userContentInterface.SetOnInitComplete(OnUserContentInitComplete);
        }

        private void OnUserContentInitComplete()
        {
            // Forces a layout pass so that GetHeight reads the content's current size.
            Canvas.ForceUpdateCanvases();
            float height = _userContentInterface.GetHeight(  );

            // The holder takes the content height unless padding is kept; content taller than the
            // cap always sets it, so the scroll limits match the content.
            if (!_supportsPadding || SupportsSubScrolling())
            {
                _userContentPaddedTrans.SetHeight(height);
            }
            // Scrolling content starts at its top; short content is pinned to the bottom of the
            // window, so it slides into view as the window grows.
            if ( SupportsSubScrolling() )
            {
                SetContentAnchor(ContentAnchor.TOP);
            }
            else
            {
                SetContentAnchor(ContentAnchor.BOTTOM);
            }
            
            // Content is stretched across the holder's width and centred vertically at its
            // measured height.
            _userContentTrans.anchorMin = new Vector2(0, .5f);
            _userContentTrans.anchorMax = new Vector2(1, .5f);
            _userContentTrans.pivot = new Vector2(.5f, .5f);
            _userContentTrans.anchoredPosition = Vector2.zero;
            _userContentTrans.sizeDelta = new Vector2(0, height);
            
            // Passing true snaps the arrow to match the current height instead of tweening it.
            OnContentVisibilityChange(true);
        }

        /// <summary>
        /// Transform.Rotate adds to the current rotation: a value of 1 turns the arrow a further
        /// 180 degrees about z, and 0.5 a further 90.
        /// </summary>
        public void SetStatusIndicator(float value)
        {
            _statusRotation.x = 0;
            _statusRotation.y = 0;
            _statusRotation.z = value * 180;
            _statusIndicatorTrans.Rotate(_statusRotation);
        }


        #endregion


        #region Spacial Function

        /// <summary>
        /// Also sets the holder to this height, so the cap and the holder height match until
        /// content init resizes the holder.
        /// </summary>
        public void SetMaxContentDisplayHeight( float height )
        {
            _maxContentDisplayHeight = height;
            _userContentPaddedTrans.SetHeight( _maxContentDisplayHeight );
        }

        public void SetPosY(float y)
        {
            Vector2 pos = _blockDisplayTrans.anchoredPosition;
            pos.y = y;
            _blockDisplayTrans.anchoredPosition = pos;
        }

        public float GetBlockDisplayHeight()
        {
            return _blockDisplayTrans.rect.height;
        }

        public float GetContentDisplayHeight()
        {
            return _contentDisplayTrans.rect.height;
        }

        /// <summary>
        /// Returns the smaller of the cap and the holder height, e.g. a cap of 300 and a holder of
        /// 500 gives 300; this is the fully expanded window height.
        /// </summary>
        public float GetMaxContentDisplayHeight()
        {
            if (_maxContentDisplayHeight < _userContentPaddedTrans.rect.height)
            {
                return _maxContentDisplayHeight;
            }
            else{
                return _userContentPaddedTrans.rect.height;
            }   
        }

        public float GetExpandedBlockHeight()
        {
            // because pivot is at the top of the header, GetBlockHeight isnt appropriate here
            return _headerTrans.rect.height + GetMaxContentDisplayHeight();
        }
        /// <summary>
        /// Returns the padded holder height, or the content's own height when includePadding is
        /// false and content is set.
        /// </summary>
        public float GetUserContentHeight( bool includePadding = true )
        {
            if (includePadding || _userContentObj == null)
            {
                return _userContentPaddedTrans.rect.height;
            }
            else
            {
                return _userContentTrans.rect.height;
            }
        }
        public float GetHeaderHeight()
        {
            return _headerTrans.rect.height;
        }

        /// <summary>
        /// Moves the holder inside the window by yDelta and clamps it so the holder top stays
        /// between the window top and the point where the holder's bottom meets the window's
        /// bottom. Returns the overshoot, which is positive in either direction.
        /// </summary>
        public float ScrollUserContent( float yDelta, bool draggingUp )
        {
            Vector2 pos = _userContentPaddedTrans.anchoredPosition;
            float boundary = this.GetUserContentHeight( ) - this.GetMaxContentDisplayHeight();
                
            // Example: with a holder 500 high and a max of 300, min is -250 (top at 0) and max is
            // -50 (top at 200). From -250, a delta of 230 reaches -20, which clamps to -50 and
            // returns 30.
            float min = -1 * _userContentPaddedTrans.rect.height / 2;
            float max = boundary - _userContentPaddedTrans.rect.height / 2;
            float diff = 0;

            pos.y += yDelta;
            if ( pos.y < min )
            {   
                diff = min - pos.y;
                pos.y = min;
            }
            else if (pos.y > max)
            {
                diff = pos.y - max;
                pos.y = max;
            }

            _userContentPaddedTrans.anchoredPosition = pos;
            OnContentVisibilityChange();
            return diff;
        }
        /// <summary>
        /// True when the unpadded content is taller than the cap.
        /// </summary>
        public bool SupportsSubScrolling()
        {
            Debug.Assert( _userContentObj != null, "User Content is empty!!!" );
            return this.GetUserContentHeight( false ) > _maxContentDisplayHeight;
        }

        /// <summary>
        /// Reads the holder position from its top edge. At 0 it is TOP. At holder height minus
        /// window height, where SetContentAnchor BOTTOM puts it, it is BOTTOM. Anything else is
        /// IN_BETWEEN.
        /// </summary>
        public ContentAnchor GetContentAnchor()
        {
            float bottom    = (this.GetUserContentHeight(true) - this.GetContentDisplayHeight());
            float grounded  = 0;
            float current   = GetTopCoord( _userContentPaddedTrans );

            if (Math.Abs(current - grounded) < EPSILON)
            {
                return ContentAnchor.TOP;
            }
            else if (Math.Abs(current - bottom) < EPSILON)
            {
                return ContentAnchor.BOTTOM;
            }
            else
            {
                return ContentAnchor.IN_BETWEEN;
            }
        }
        
        public void SetContracted(ContentAnchor anchor)
        {
            this.SetContentDisplayHeight(0, anchor);
        }

        public void SetExpanded() { SetContentDisplayHeight(GetMaxContentDisplayHeight(), ContentAnchor.TOP); }

        /// <summary>
        /// Clamps to 0..max before resizing; unlike IncreaseDisplayHeight, it sends no visibility
        /// change.
        /// </summary>
        public void SetContentDisplayHeight(float height, ContentAnchor anchor)
        {
            Vector2 pos = _contentDisplayTrans.anchoredPosition;

            if (height < 0)
            {
                height = 0;
            }
            else if (height > this.GetMaxContentDisplayHeight())
            {
                height = this.GetMaxContentDisplayHeight();
            }

            SetDisplayHeightUnclamped(height);
            SetContentAnchor(anchor);
        }

        /// <summary>
        /// TOP puts the holder top at the window top, which is 0. BOTTOM puts the holder bottom at
        /// minus the window height, the window's bottom edge. IN_BETWEEN leaves the holder where it
        /// is.
        /// </summary>
        private void SetContentAnchor(ContentAnchor anchor)
        {
            if (anchor == ContentAnchor.TOP)
            {
                SetTopCoord(_userContentPaddedTrans, 0);
            }
            else if (anchor == ContentAnchor.BOTTOM)
            {
                SetBottomCoord(_userContentPaddedTrans, -1 * _contentDisplayTrans.rect.height);
            }
        }

        /// <summary>
        /// Sets the window height without clamping, then rebuilds the block rect so the header and
        /// window stay joined.
        /// </summary>
        public void SetDisplayHeightUnclamped(float height)
        {
            _contentDisplayTrans.SetHeight(height);
            RefreshBlockDisplayRect();
        }

        /// <summary>
        /// Runs the contracted, expanded or partial handler for the current height and updates the
        /// header fade, then reports the window's lowest and highest world-space y to the content.
        /// </summary>
        private void OnContentVisibilityChange(bool initialState = false)
        {
            VisibilityEnum visibility = this.GetVisibility();

            if(visibility == VisibilityEnum.CONTRACTED)
            {
                OnContracted(initialState);
            }
            else if (visibility == VisibilityEnum.EXPANDED)
            {
                OnExpanded(initialState);
            }
            else if (!_arrowExpandedAnimationHasPlayed && GetContentDisplayHeight() > _animate_expansion_threshold)
            {
                OnPartialExpansion();
            }

            UpdateHeaderOpacity();

            // The min and max of the four world-corner y values give the window's vertical extent
            // in world space.
            float greatest = float.MinValue;
            float smallest = float.MaxValue;
            Vector3[] corners = new Vector3[] { new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0) };
            _contentDisplayTrans.GetWorldCorners(corners);
            for (int i = 0; i < corners.Length; ++i)
            {
                if (corners[i].y < smallest)
                {
                    smallest = corners[i].y;
                }
                if (corners[i].y > greatest)
                {
                    greatest = corners[i].y;
                }
            }
            
            if (_userContentInterface != null) {
                _userContentInterface.OnContentVisibilityChange(smallest, greatest);
            }
        }

        /// <summary>
        /// Clears the flag so a later opening can play the arrow tween again. On initial layout the
        /// arrow snaps; otherwise it tweens with DOTween.
        /// </summary>
        public void OnContracted(bool initialState)
        {
            _arrowExpandedAnimationHasPlayed = false;
            if (initialState)
            {
                _statusIndicatorTrans.eulerAngles = statusContractedRotation;
            }
            else
            {
                // should roll back
                _statusIndicatorTrans.DORotate(statusContractedRotation, _statusIndicatorDuration);
            }

            if (_userContentInterface != null)
            {
                _userContentInterface.OnContracted();
            }
        }

        /// <summary>
        /// Only the initial call sets the arrow here; at other times the arrow turn is left to
        /// OnPartialExpansion.
        /// </summary>
        public void OnExpanded(bool initialState)
        {
            if (initialState)
            {
                _statusIndicatorTrans.eulerAngles = statusExpandedRotation;
            }
            
            if (_userContentInterface != null)
            {
                _userContentInterface.OnExpanded();
            }
        }

        public void OnPartialExpansion()
        {
            _statusIndicatorTrans.DORotate(statusExpandedRotation, _statusIndicatorDuration);
        }
        
        /// <summary>
        /// Grows or shrinks the window by hDelta, clamps it to 0..max and returns the overshoot.
        /// Example: height 250, max 300 and delta 80 give 300 and return 30; height 20 and delta
        /// -50 give 0 and return 30.
        /// </summary>
        public float IncreaseDisplayHeight(float hDelta, ContentAnchor anchor, bool movingUp)
        {
            float height = this.GetContentDisplayHeight();
            float newHeight = height + hDelta;
                
            float min = 0;
            float max = this.GetMaxContentDisplayHeight();
            float diff = 0;

            if (newHeight < min)
            {
                diff = min - newHeight;
                newHeight = min;
            }
            else if (newHeight > max)
            {
                diff = newHeight - max;
                newHeight = max;
            }

            this.SetDisplayHeightUnclamped(newHeight);
            SetContentAnchor(anchor);

            OnContentVisibilityChange();
            return diff;
        }

        /// <summary>
        /// Block height is the window height plus the header height, and the window top is set to
        /// the header bottom. Example: a header 60 high centred at -30 has its bottom at -60, so
        /// the window starts at -60.
        /// </summary>
        private void RefreshBlockDisplayRect()
        {
            float height = _contentDisplayTrans.rect.height + _headerTrans.rect.height;
            _blockDisplayTrans.SetHeight(height);

            SetTopCoord(_contentDisplayTrans, GetBottomCoord(_headerTrans));
        }

        /// <summary>
        /// These four helpers assume a centre pivot on y, so each edge is the anchored y plus or
        /// minus half the height. Example: height 100 at y -50 has its top at 0 and its bottom at
        /// -100.
        /// </summary>
        private static float GetBottomCoord(RectTransform rt) {
            return rt.anchoredPosition.y - rt.rect.height / 2;
        }

        private static void SetBottomCoord(RectTransform rt, float val) {
            Vector2 pos     = rt.anchoredPosition;
            pos.y = val + rt.rect.height / 2;
            rt.anchoredPosition = pos;
        }

        private static float GetTopCoord(RectTransform rt) {
            return rt.anchoredPosition.y + rt.rect.height / 2;
        }

        private static void SetTopCoord(RectTransform rt, float val) {
            Vector2 pos     = rt.anchoredPosition;
            pos.y = val - rt.rect.height / 2;
            rt.anchoredPosition = pos;
        }

        /// <summary>
        /// Checks run in order. A height at max is EXPANDED even when max is 0, so a zero cap never
        /// reports CONTRACTED. Above max is OVERSIZED, at 0 is CONTRACTED, below minus EPSILON is
        /// INVALID, and anything else is PARTIAL.
        /// </summary>
        public VisibilityEnum GetVisibility()
        {
            float height    = this.GetContentDisplayHeight();
            float maxHeight = this.GetMaxContentDisplayHeight();

            if (Math.Abs(height - maxHeight) < EPSILON)
            {
                return VisibilityEnum.EXPANDED;
            }
            else if (height > maxHeight)
            {
                return VisibilityEnum.OVERSIZED;
            }
            else if (Math.Abs(height) < EPSILON)
            {
                return VisibilityEnum.CONTRACTED;
            }
            else if (height < -1*EPSILON)
            {
                return VisibilityEnum.INVALID;
            }
            else
            {
                return VisibilityEnum.PARTIAL;
            }
        }

        #endregion
    }
}
