/*
 * Slides the modal up from one parent-height below into place on entry, and back down on exit,
 * each over TIME_PAGE_SLIDE. On completion it calls ModalCompleted on the view manager before the
 * base class re-enables buttons and runs the callback.
 */
using DG.Tweening;
using Jalnodor.Squash.Flow;
using UnityEngine;

namespace Jalnodor.Squash.Services.ViewManager
{
    public class ModalView : SquashView
    {
        protected override void BeginTransitionIn()
        {
            gameObject.transform.localPosition = new Vector3(0, -GetHeightOfLayer());
            gameObject.transform.DOLocalMoveY(0f, AnimationTweens.TIME_PAGE_SLIDE).OnComplete(OnTransitionComplete);
        }

        protected override void BeginTransitionOut()
        {
            gameObject.transform.DOLocalMoveY(-GetHeightOfLayer(), AnimationTweens.TIME_PAGE_SLIDE).OnComplete(OnTransitionComplete);
        }

        protected override void OnTransitionComplete()
        {
            AppHub.viewManager.ModalCompleted();
            base.OnTransitionComplete();
        }
    }
}
