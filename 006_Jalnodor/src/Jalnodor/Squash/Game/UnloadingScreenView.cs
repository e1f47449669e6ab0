/*
 * A screen that slides in from below and slides out upward using DOTween. When the slide-in
 * finishes, it removes the freemium bar view, unloads unused bundles and dispatches a forced
 * session-timeout event.
 */
using UnityEngine;
using DG.Tweening;
using Jalnodor.Squash.Services.ViewManager;
using BELTEZA;

namespace Jalnodor.Squash.Game
{
    public class UnloadingScreenView : SquashView 
    {
        [SerializeField]
        private float _transitionMoveSpeed;

        public UnloadingScreenView()
        {
        }
        
        public void Start()
        {
        }
        
        protected override void BeginTransitionIn()
        {
            // Starting one layer height below the resting position makes the slide cover the full
            // height.
            gameObject.transform.localPosition = new Vector3(0.0f, -GetHeightOfLayer(), 0.0f);
            gameObject.transform.DOLocalMoveY(0.0f, _transitionMoveSpeed).OnComplete(OnTransitionInComplete);
        }
        
        protected override void BeginTransitionOut()
        {
            gameObject.transform.DOLocalMoveY(GetHeightOfLayer(), _transitionMoveSpeed).OnComplete(OnTransitionComplete);
        }
        
        protected override void OnTransitionInComplete()
        {
            // The base completion runs first, and the cleanup steps follow once the screen fully
            // covers the view.
            base.OnTransitionInComplete();
            AppHub.viewManager.RemoveView(View.FreemiumBar);
            BELTEZAHub.bundleLoader.UnloadUnusedBundles(false);
            AppHub.eventDispatcher.Dispatch(BaseEvents.FORCE_SESSION_TIMEOUT);
        }
    }
}
