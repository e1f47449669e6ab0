/*
 * Displays an upper-cased hint line built from one idea word and forwards close presses to
 * onClicked subscribers.
 */
using System;
using TMPro;
using UnityEngine;

namespace Jalnodor.Squash.Game
{

    internal class IdeaDialogBox : MonoBehaviour
    {

        public event OnClicked onClicked;

        public void SetIdea(string idea){
            idea = idea.ToUpperInvariant();
            // Example: "apple" becomes "For A use APPLE".
            ideaLabel.text = "For " + idea[0] + " use " + idea;
        }

        public void GUI_OnClose()
        {
            onClicked.Invoke();
        }
        [SerializeField]
        private TextMeshProUGUI ideaLabel;
    }
}
