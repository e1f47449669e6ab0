/*
 * Stores the return data from UpdateView and calls ReturnToView on it as soon as its transition in
 * finishes, so the view is only passed through.
 */
#region

using Jalnodor.Squash.Services.ViewManager;

#endregion

namespace Jalnodor.Squash.Game
{
    public class ReturnTestView : SquashView
    {
        #region Private Variables

        ViewReturnAndInputData _returnData;

        #endregion

        public ReturnTestView()
        {
        }

        #region Base Overrides

        public override void UpdateView(object data)
        {
            _returnData = data as ViewReturnAndInputData;
        }

        protected override void OnTransitionInComplete()
        {
            base.OnTransitionInComplete();
            // Requires UpdateView to have received a ViewReturnAndInputData first.
            _returnData.ReturnToView();
        }

        #endregion
    }
}
