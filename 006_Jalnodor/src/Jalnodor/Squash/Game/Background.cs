/*
 * Draws the menu background: a two-colour top gradient plus a character image, both taken from a
 * BackgroundConfig. ChangeBackground applies a config at once, or when animated it records start
 * and target colours that Update blends over 0.6 seconds. In the animated case it also slides the
 * image down, swaps the sprite, and slides it back. While a colour blend is running, further
 * change requests are dropped. Event listeners are added on transition in and removed on
 * transition out.
 */
using UnityEngine;
using UnityEngine.UI;
using Jalnodor.EventSystem;
using Jalnodor.Squash.Services.ViewManager;
using BELTEZA.Catalogs;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Extensions;
using DG.Tweening;

namespace Jalnodor.Squash.Game
{
    class Background : SquashView
    {
        [SerializeField]
        GradientController topGradient;
        [SerializeField]
        private Image _characters;

        [SerializeField]
        private SpriteSubstituter _characterSpriteSub;

        /// <summary>
        /// Seconds elapsed in the current blend; Update divides this by 0.6.
        /// </summary>
        private float _gradientAnimationTimer = 0;

        /// <summary>
        /// Set by an animated ChangeBackground and cleared by Update at the end of the blend or by
        /// ForceBackgroundReset. Requests made while it is true are dropped, not queued.
        /// </summary>
        private bool _isAnimatingGradient = false;

		private Color _targetColorOne = Color.black;
		private Color _targetColorTwo = Color.black;

		private Color _initialColorOne = Color.black;
		private Color _initialColorTwo = Color.black;

        /// <summary>
        /// The last image that was applied. An animated change skips the slide when the name is
        /// unchanged, so an empty image on the first animated call does nothing to the image.
        /// </summary>
        private string _previousImageName = string.Empty;

        public void Start()
        {
			// The active config is applied without animation on the first frame.
			ResetBackground (false);
        }

        public void ChangeBackground(BackgroundConfig bgConfig, bool animated = true)
        {			
            // The early return also drops requests with a new image, not just new colours.
            if (_isAnimatingGradient)
            {
                return;
            }
            if (bgConfig != null)
            {
                if (animated)
                {
                    _isAnimatingGradient = true;
                    _gradientAnimationTimer = 0f;

                    // The blend starts from the colours currently shown, so it continues smoothly
                    // from whatever is on screen.
                    _initialColorOne = topGradient.colourOne;
                    _initialColorTwo = topGradient.colourTwo;

                    _targetColorOne = bgConfig.gradientColourOne.StringToColor();
                    _targetColorTwo = bgConfig.gradientColourTwo.StringToColor();
                }
                else
                {
                    topGradient.colourOne = bgConfig.gradientColourOne.StringToColor();
                    topGradient.colourTwo = bgConfig.gradientColourTwo.StringToColor();
                }

                if (animated)
                {
                    if (_previousImageName != bgConfig.overrideImage)
                    {
                        float initialYPosition = _characters.transform.localPosition.y;
                        
                        Sequence sequence = DOTween.Sequence();
                        // Moves the image down by its own height, which takes it out of its own
                        // area.
                        float targetPosY = initialYPosition - _characters.rectTransform.GetHeight();
                        //Clear current background
                        sequence.Append(_characters.transform.DOLocalMoveY(targetPosY, 0.3f));
                        // This runs between the two moves, while the image is off its position.
                        // The previous name is updated only here.
                        sequence.AppendCallback(() => 
                        {
                            string overrideImage = bgConfig.overrideImage;
                            _previousImageName = overrideImage;
                            Debug.Log("<color=green><b>Loading " + overrideImage +"</b></color>");
                            if (!string.IsNullOrEmpty(overrideImage))
                            {
                                Sprite assetSprite = CatalogUtility.GetResourceByName(overrideImage);
                                // If the sprite is missing, the old sprite and the substituter's
                                // state are left unchanged.
                                if (assetSprite != null)
                                {
                                    _characterSpriteSub.gameObject.SetActive(true);
                                    _characters.sprite = assetSprite;
                                }
                            }
                            else
                            {
                                _characterSpriteSub.gameObject.SetActive(false);
                            }
                        });
                        //Load new background
                        sequence.Append(_characters.transform.DOLocalMoveY(initialYPosition, 0.3f));
                    }
                }
                else
                {
                    
                    // The immediate path runs the same image steps, without comparing against the
                    // previous name.
                    string overrideImage = bgConfig.overrideImage;
                    _previousImageName = overrideImage;
                    Debug.Log("<color=green><b>Loading " + overrideImage + "</b></color>");
                    if (!string.IsNullOrEmpty(overrideImage))
                    {
                        Sprite assetSprite = CatalogUtility.GetResourceByName(overrideImage);
                        if (assetSprite != null)
                        {
                            _characterSpriteSub.gameObject.SetActive(true);
                            _characters.sprite = assetSprite;
                        }
                    }
                    else
                    {
                        _characterSpriteSub.gameObject.SetActive(false);
                    }
                }
            }
        }
        
        public void ResetBackground(bool animated = true)
        {

            // A null config makes ChangeBackground do nothing.
            BackgroundConfig bgConfig = BackgroundConfig.GetActiveBackground();
            
            ChangeBackground(bgConfig, animated);
        }

        private void AnimateNewBackground(object obj)
        {
            // Any payload that is not a BackgroundConfig becomes null and is ignored. Changes from
            // this event are always animated.
            ChangeBackground(obj as BackgroundConfig);
        }

        private void ForceBackgroundReset(object obj)
        {
            // Stops a blend where it is, leaving the colours part-way, then removes the gradient
            // background view.
            _isAnimatingGradient = false;
            AppHub.viewManager.RemoveView(View.GradientBackground);
        }

        // Update is called once per frame
        void Update()
        {
            if (_isAnimatingGradient)
            {
                _gradientAnimationTimer += Time.deltaTime;
                // Example: 0.3 seconds gives 0.5, so each colour is halfway to its target.
                // Clamping to 1 makes the last frame land exactly on the target.
                float fraction = _gradientAnimationTimer / 0.6f;
                if (fraction > 1)
                {
                    fraction = 1;
                    _isAnimatingGradient = false;
                }
                
                // Linear blend of each channel, alpha included.
                topGradient.colourOne = _initialColorOne + (_targetColorOne - _initialColorOne) * fraction;
                topGradient.colourTwo = _initialColorTwo + (_targetColorTwo - _initialColorTwo) * fraction;
            }
        }

        protected override void BeginTransitionIn()
        {
            AppHub.eventDispatcher.AddListener(MenuEvents.ENABLE_BACKGROUND_CHARACTERS, OnEnableCharacters);
            AppHub.eventDispatcher.AddListener(MenuEvents.CHANGE_BACKGROUND, AnimateNewBackground);
            AppHub.eventDispatcher.AddListener(BaseEvents.SESSION_TIMEOUT, ForceBackgroundReset);
        }

        protected override void BeginTransitionOut()
        {
            base.BeginTransitionOut();
            
            AppHub.eventDispatcher.RemoveListener(MenuEvents.ENABLE_BACKGROUND_CHARACTERS, OnEnableCharacters);
            AppHub.eventDispatcher.RemoveListener(MenuEvents.CHANGE_BACKGROUND, AnimateNewBackground);
            AppHub.eventDispatcher.RemoveListener(BaseEvents.SESSION_TIMEOUT, ForceBackgroundReset);
        }

        private void OnEnableCharacters(object obj)
        {
            // The payload must be a boxed bool, or the cast throws.
            bool enable = (bool)obj;
            _characters.gameObject.SetActive(enable);
        }
    }
}
