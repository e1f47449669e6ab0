/*
 * On Start, copies objectTransform's world position once and does not follow it afterwards.
 */
using UnityEngine;

namespace Jalnodor.Squash.Game
{
    public class DuplicateWorldPosition : MonoBehaviour
    {
        public Transform objectTransform;

        void Start()
        {
            gameObject.transform.position = objectTransform.position;
        }
    }
}
