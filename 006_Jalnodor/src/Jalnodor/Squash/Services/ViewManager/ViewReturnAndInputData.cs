using System;

namespace Jalnodor.Squash.Services.ViewManager
{
    /// <summary>
    /// Used for seamless return from ModalViews. This assumes the ModalView is purely additive to the game.
    /// Specifically, when the ModalView is closed i.e. ReturnToView is called,
    /// it'll add (non-unique) back the ModalView with returnData to reopen that ModalView with its previous
    /// state data only.
    /// ModalViews that are *not* constituable upon restoration i.e. ModalViews that
    /// are not purely additive *should* not use this class: OfferView is an example of such a ModalView.
    /// Assumes: returnView is not null and is a valid View Enum.
    /// </summary>
    public class ViewReturnAndInputData
    {
        private Nullable<View> returnView = null;
        private object returnData = null;
        public object destViewData = null;

        /// <summary>
        /// A null return_view makes ReturnToView do nothing.
        /// </summary>
        public ViewReturnAndInputData(Nullable<View> return_view, object return_data, object dest_view_data = null)
        {
            returnView = return_view;
            returnData = return_data;
            destViewData = dest_view_data;
        }

        public void ReturnToView()
        {            
            if (returnView != null)
            {
                // The saved data is passed back on its own without wrapping, so the reopened view
                // cannot return any further.
                AppHub.viewManager.AddView(returnView.Value, returnData, false);
            }
        }
    }
}
