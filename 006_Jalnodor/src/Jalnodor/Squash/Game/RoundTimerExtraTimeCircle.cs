/*
 * Shows a "+Ns" bonus-time label and starts its exit animation through an animator flag.
 */
using UnityEngine;
using TMPro;

namespace Jalnodor.Squash.Game
{
    public class RoundTimerExtraTimeCircle : MonoBehaviour
    {
        [SerializeField]
        private TextMeshProUGUI _timerLabels = null;

        [SerializeField]
        private Animator _animator = null;

        public void SetTimerString(float additionalTime)
        {
            _timerLabels.SetText("+{0}s", additionalTime);
        }

        public void StartEndAnimation()
        {
            // Sets the flag but never clears it, so the exit remains requested.
            _animator.SetBool("ShouldExit", true);
        }
    }
}
