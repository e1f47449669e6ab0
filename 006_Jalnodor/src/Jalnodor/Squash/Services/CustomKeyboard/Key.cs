/*
 * A custom keyboard key button that changes its enabled state through a legacy Animation
 * component, using two transition clips and two end-state clips. Disable turns the key off at once
 * or after a delay through DelayedDisable. Any enable or state change made while that delay runs
 * sets cancelDisable, which stops the pending disable. Press-down and pointer-exit are passed on
 * to optional callbacks.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace Jalnodor.Squash.Services.CustomKeyboard
{
	public class Key : Button
	{
		[HideInInspector] public delegate void onPressedDelegate();
		[HideInInspector] public delegate void onExitDelegate();

		public onPressedDelegate	onPressedDown;
		public onExitDelegate 		onExit;
		
		public SpecialKeyName 		specialName;
		public string 				charID;
        public string               value;
		public bool 				cancelDisable;
		
		private Text 				_uiText 				= null;
		private SpriteSubstituter	_spriteSubstituter		= null;

        private readonly string     KEY_DISABLE_ANIMATION = "Key Disable";
        private readonly string     KEY_ENABLING_ANIMATION = "Key Enabling";
        private readonly string     KEY_DISABLED_ANIMATION = "Key Disabled";
        private readonly string KEY_ENABLED_ANIMATION = "Key Enabled";
        private Animation animation { get { return GetComponent<Animation>(); } }
        public float disableAnimLength { get { return this.animation.GetClip(KEY_DISABLE_ANIMATION).length; } }
        public float enableAnimLength { get { return this.animation.GetClip(KEY_ENABLING_ANIMATION).length; } }

        /// <summary>
        /// Cached on first read from the first Text found on this object or its children; the
        /// setter replaces the cached value.
        /// </summary>
        public Text uiText 
		{
			get
			{
				if(_uiText == null)
				{
					_uiText = GetComponentInChildren<Text>();
				}
				
				return _uiText;
			}
			set
			{
				_uiText = value;
			}
		}
		
		public SpriteSubstituter spriteSubstituter 
		{
			get
			{
				if(_spriteSubstituter == null)
				{
					_spriteSubstituter = GetComponent<SpriteSubstituter>();
				}
				
				return _spriteSubstituter;
			}
			set
			{
				_spriteSubstituter = value;
			}
		}

        
        
		protected override void OnDestroy()
		{
			base.OnDestroy();
			StopCoroutine("DelayedDisable");
		}

		public void Update()
		{

		}
		
		/// <summary>
		/// Resets the label colour to black after the base clears the button's transition state.
		/// </summary>
		protected override void InstantClearState()
		{
			base.InstantClearState();
			
			if (uiText != null)
			{
				uiText.color = Color.black;
			}
		}
		
		
		/// <summary>
		/// Mirrors the component's enabled flag. Only a real change restarts the animation with a
		/// transition clip and cancels any pending delayed disable.
		/// </summary>
		public	bool isEnabled
		{
			get{ return enabled;}
			set
			{
				if(value != isEnabled)
				{
					enabled = value;

					animation.Stop();
					if(value)
						animation.Play(KEY_ENABLING_ANIMATION);
					else
						animation.Play(KEY_DISABLE_ANIMATION);
					
					cancelDisable = true;
				}
			}
		}
		
		/// <summary>
		/// Works like isEnabled but plays the end-state clip instead of the transition. It cancels
		/// a pending delayed disable even when the state is already correct.
		/// </summary>
		public void FastStateChange(bool state)
		{
			if (state != isEnabled) 
			{
				enabled = state;
				
				animation.Stop();
				if(state)
					animation.Play(KEY_ENABLED_ANIMATION);
				else
					animation.Play(KEY_DISABLED_ANIMATION);
			}
			
			cancelDisable = true;
		}
		
		/// <summary>
		/// Returns how long the disable takes. With a 0.3 s clip and a 0.5 s delay it returns 0.8;
		/// with no delay it returns 0.3; if the key is already off it returns 0.
		/// </summary>
		public float Disable(float delay = float.NaN)
		{
			float      animationTime = 0f;
			
			if(isEnabled)
			{
				animationTime = animation.GetClip(KEY_DISABLE_ANIMATION).length;
				
				cancelDisable = false;
				
				// NaN means no delay. A zero delay still goes through the coroutine, which then
				// runs to its end inside StartCoroutine.
				if(float.IsNaN(delay))
				{
					isEnabled = false;
				}
				else
				{
					animationTime += delay;
					StartCoroutine(DelayedDisable(delay));
				}
			}
			
			return animationTime;
		}
		
		
		private IEnumerator DelayedDisable(float delay)
		{
			if(delay > 0f)
			{
				yield return new WaitForSeconds(delay);
			}
			
			if(cancelDisable)
				yield break;
			
			animation.Play(KEY_DISABLE_ANIMATION);
		
			enabled = false;
		}
		
	 
		public override void OnPointerClick(PointerEventData eventData)
		{            
			base.OnPointerClick(eventData);
		}

        public void UpdatePressedSprites(Sprite sprite)
        {
            // SpriteState is a struct, so it is copied, changed and assigned back.
            SpriteState tempState = spriteState;
            tempState.pressedSprite = sprite;
            spriteState = tempState;
        }

		public override void OnPointerUp(PointerEventData eventData)
		{
			base.OnPointerUp(eventData);        
		}

		public override void OnPointerDown(PointerEventData eventData)
		{
			base.OnPointerDown(eventData);
			
			// Pressing a non-interactable key does not fire the callback, while the exit callback
			// below fires regardless.
			if(interactable && onPressedDown != null)
			{
				onPressedDown();
			}
		}
		
		public override void OnPointerExit(PointerEventData eventData)
		{
			base.OnPointerExit(eventData);
			
			if(onExit != null)
			{
				onExit();
			}
		}
	}
}
