using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Jalnodor.Squash.Services.Widgets
{
	/// <summary>
	/// A ScrollRect that also raises an event when the user lets go of a drag, passing the scroll
	/// position at release (the same normalized position onValueChanged passes).
	/// </summary>
	public class ScrollRectWithEvents : ScrollRect
	{
		[System.Serializable]
		public class ScrollRectDragEvent : UnityEvent<Vector2> { }

		public ScrollRectDragEvent onEndDrag = new ScrollRectDragEvent();

		public override void OnEndDrag(PointerEventData eventData)
		{
			base.OnEndDrag(eventData);
			onEndDrag.Invoke(normalizedPosition);
		}
	}
}
