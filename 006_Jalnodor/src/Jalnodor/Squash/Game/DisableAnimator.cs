/*
 * Disable destroys the Animator component on this GameObject.
 */
using UnityEngine;

namespace Jalnodor.Squash.Game
{
    public class DisableAnimator : MonoBehaviour
    {
        public void Disable()
        {
            Destroy(gameObject.GetComponent<Animator>());
        }
    }
}
