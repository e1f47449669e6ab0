using UnityEngine;
using BELTEZA;
using UnityEngine.UI;

/// <summary>
/// Class that listens to animator and changes scroll rect state rects
/// DO NOT REMOVE
/// </summary>
namespace Jalnodor.Squash.Game
{
	public class AgeGateScrollListener : MonoBehaviour
	{
		[SerializeField] private ScrollRect _scrollRect;

		/// <summary>
		/// Called from animation events, so these method names must match the ones set on the
		/// animator.
		/// </summary>
		public void OnOpenAnimationBegin()
		{
			// A list left scrolled to the bottom is reset to the top when the gate opens again;
			// any other position is kept.
			if (_scrollRect.verticalNormalizedPosition == 0)
			{
				_scrollRect.verticalNormalizedPosition = 1;
			}
		}

		public void OnCloseAnimationEnd()
		{
			_scrollRect.gameObject.SetActive(false);
		}
	}
}
