/*
 * Age gate view that slides a frame in and out. On transition in, it instantiates the frame under
 * itself 800 units above centre, shows the top bar, and tweens the frame down to 0, signalling
 * completion when the tween ends. On transition out, a coroutine plays a sound, tweens the frame
 * to -800 and signals completion after the same duration.
 */
using System.Collections;
using UnityEngine;
using BELTEZA;
using Jalnodor.Squash.Services.ViewManager;
using DG.Tweening;

/// <summary>
/// Controller of age gate screen
/// </summary>
namespace Jalnodor.Squash.Game
{
	public class AgeGateScreen : SquashView
	{
		[SerializeField] private GameObject _ageGateFramePrefab;
		[SerializeField] private float _entryTransitionTime;
		[SerializeField] private Ease _frameEaseType;

		protected override void BeginTransitionIn()
		{
			// Create the age gate frame
			_ageGateFramePrefab = Object.Instantiate(_ageGateFramePrefab);
			_ageGateFramePrefab.transform.SetParent(gameObject.transform);
			_ageGateFramePrefab.transform.localPosition = new Vector3(0.0f, 800.0f, 0.0f);
			_ageGateFramePrefab.transform.localScale = Vector3.one;
			_ageGateFramePrefab.transform.DOLocalMoveY(0, _entryTransitionTime).SetEase(_frameEaseType).OnComplete(OnTransitionComplete);

			AppHub.eventDispatcher.Dispatch(TopBarEvents.SHOW);
		}

		protected override void BeginTransitionOut()
		{
			StartCoroutine("SlideFrameOut");
		}

		public IEnumerator SlideFrameOut()
		{
			AppHub.soundManager.CreateSound(Sounds.MenuTransition).Play();
			_ageGateFramePrefab.transform.DOLocalMoveY(-800, _entryTransitionTime).SetEase(_frameEaseType);
			yield return new WaitForSeconds(_entryTransitionTime);

			OnTransitionComplete();
		}
	}
}
