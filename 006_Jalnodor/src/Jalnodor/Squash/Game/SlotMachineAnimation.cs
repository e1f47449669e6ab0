/*
 * Imitates a slot-machine reel by sliding random avatar images up through a square mask until a
 * time budget runs out, then calls the completion delegate. Callers set the scale, index and
 * delegate right after instantiation, before Start runs. Start loads the avatar image names and
 * begins. InitAnimatorState waits for the animator to report a clip length and sets the budget to
 * that length plus index times _totalDurationIncrement. OnSlideComplete then chains one tween per
 * slide, swapping the two image roles each time, and the tween's OnComplete calls it again.
 */
using UnityEngine;
using System;
using DG.Tweening;
using Jalnodor.Squash.Configurations;

namespace Jalnodor.Squash.Game
{
	public class SlotMachineAnimation : MonoBehaviour
	{
		public delegate void AnimationComplete();

		AnimationComplete _animationComplete;

		[SerializeField] SpriteSubstituter imageA;
		[SerializeField] SpriteSubstituter imageB;
		[SerializeField] RectTransform _imageTransA;
		[SerializeField] RectTransform _imageTransB;
		[SerializeField] RectTransform _maskTrans;
		/// <summary>
		/// Only its current clip's length and normalized time are read; they are the clock that
		/// ends the reel.
		/// </summary>
		[SerializeField] Animator _slideDurationAnimator;
		[SerializeField] float _slideDuration;
		[SerializeField] float _totalDurationIncrement = 0.5f;
		/// <summary>
		/// Applied to every slide tween.
		/// </summary>
		[SerializeField] public Ease _ease = Ease.Linear;

		float _currentSlideDuration;

		float _baseTotalDuration;
		float _totalDuration;

		RectTransform staticTrans;
		RectTransform slidingTrans;

		SpriteSubstituter staticImage;
		SpriteSubstituter slidingImage;

		private System.Random random = new System.Random();

		private float _index;

		string[] _avatarImages;

		public void Start()
		{
			var avatarAssets = SquashManifest.Instance.rewardAssets["avatars"];
			_avatarImages = new string[avatarAssets.Count];
			int i=0;
			foreach( var item in avatarAssets)
			{
				_avatarImages[i] = item.Value.image;
				i++;
			}
			StartAnimation();
		}

		/// <summary>
		/// Scales the anchored position and makes this object, the mask and both images squares of
		/// the current width times scale. For example, width 100 and scale 1.5 give 150×150. A
		/// second call compounds on the already-scaled width.
		/// </summary>
		public void SetScale( float scale )
		{
			RectTransform trans = gameObject.transform as RectTransform;
			Vector2 pos = trans.anchoredPosition;
			pos.x = pos.x * scale;
			pos.y = pos.y * scale;
			trans.anchoredPosition = pos;

			float size = trans.GetWidth() * scale;
			trans.SetHeight( size );
			trans.SetWidth( size );

			_maskTrans.SetWidth( size );
			_maskTrans.SetHeight( size );
			_imageTransA.SetWidth( size );
			_imageTransA.SetHeight( size );
			_imageTransB.SetWidth( size );
			_imageTransB.SetHeight( size );

		}

		/// <summary>
		/// Staggers reels: with the default increment of 0.5, index 2 runs one second longer than
		/// index 0.
		/// </summary>
		public void SetIndex( float index )
		{
			_index = index;
		}

		public void StartAnimation()
		{
			_slideDurationAnimator.enabled = true;
			staticTrans = _imageTransB;
			slidingTrans = _imageTransA;

			staticImage = imageB;
			slidingImage = imageA;

			StartCoroutine( InitAnimatorState() );
		}

		System.Collections.IEnumerator InitAnimatorState()
		{
			// The state length can read 0 for the first frames after enabling, so up to five
			// end-of-frame waits are tried. If it stays 0, the budget is index times increment
			// alone.
			for( int i=0; i<5; i++ )
			{
				yield return new WaitForEndOfFrame();
				AnimatorStateInfo animInfo = _slideDurationAnimator.GetCurrentAnimatorStateInfo(0);
				_baseTotalDuration = animInfo.length;
				if( _baseTotalDuration > 0 )
				{
					break;
				}
			}
			// Example: clip length 2 s, index 1, increment 0.5 gives a budget of 2.5 s.
			_totalDuration = _baseTotalDuration + _index * _totalDurationIncrement;
			OnSlideComplete();
		}

		public void OnSlideComplete()
		{
			AnimatorStateInfo animInfo = _slideDurationAnimator.GetCurrentAnimatorStateInfo(0);
			// Normalized clip time multiplied by the clip length.
			float elapsedTime = animInfo.normalizedTime * _baseTotalDuration;

			_currentSlideDuration = _slideDuration;
			// Slides keep chaining while elapsedTime is under the budget, so the reel stops at the
			// first slide boundary after the budget is reached.
			if( elapsedTime < _totalDuration )
			{
				// The image that just finished sliding becomes the static backdrop, and the other
				// is reused for the next slide.
				RectTransform rectTemp = staticTrans;
				staticTrans = slidingTrans;
				slidingTrans = rectTemp;

				SpriteSubstituter imageTemp = staticImage;
				staticImage = slidingImage;
				slidingImage = imageTemp;

				Vector2 pos = slidingTrans.anchoredPosition;
				// Placing it one full height below, at the mask edge, lets it enter from the
				// bottom and finish at zero, fully covering the static image.
				pos.y = -slidingTrans.GetHeight();
				slidingTrans.anchoredPosition = pos;

				// Sibling order draws the sliding image above the static one.
				staticTrans.SetAsFirstSibling();
				slidingTrans.SetAsLastSibling();
			
				slidingImage.imageName = GetRandomAvatar();
				slidingImage.UpdateAssets();
				slidingTrans.DOAnchorPos( Vector2.zero, _currentSlideDuration ).SetEase( _ease ).OnComplete( OnSlideComplete );			
			}
			else
			{
				// Invoked with no null check, so SetCompletionDelegate must have been called
				// before the budget ends.
				_animationComplete();
			}
		}

		public void SetCompletionDelegate( AnimationComplete complete )
		{
			_animationComplete = complete;
		}

		private string GetRandomAvatar()
		{
			// The upper bound is exclusive, so any loaded name can be picked and repeats are
			// possible.
			int num = random.Next(0, _avatarImages.Length);
			return _avatarImages[num];
		}
	}
}
