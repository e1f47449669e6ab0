using UnityEngine;

namespace Jalnodor.Squash.Game
{
    /// <summary>
    /// This component is attached to an answer button. When the button is pressed, it plays the click sound
    /// and notifies the assigned buttonPressed delegate.
    /// </summary>
    public class GameResultsAnswerButton : MonoBehaviour
    {  
        public delegate void ButtonPressed();

        public ButtonPressed buttonPressed;

        //---------------------------------------------------------------------

        #region public lifecycle functions

        public void GUI_ButtonPressed()
        {
            // The click sound plays even when no listener is assigned.
            AppHub.soundManager.CreateSound(Sounds.ButtonClicked, true).Play(false);

            // The listener is optional. When none is assigned, the press only plays the sound.
            if (buttonPressed != null)
                buttonPressed();
        }

        #endregion
    }
}
