/*
 * Extension methods for RectTransform that set anchors and offsets, stretch a rect to its parent,
 * and measure size. GetSize derives a size from anchors and sizeDelta along the parent chain.
 * LocalSize, LocalWidth and LocalHeight measure the world-space bounding box built by
 * GetWorldRect.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Jalnodor.Services.Localization;

public static class RectTransformClassExtensions {
	/// <summary>
	/// The offset parameters default to (0,0) and (1,1) and are always passed on as values, so this
	/// overload always overwrites both offsets.
	/// </summary>
	public static void SetAnchorsAndOffsets (this RectTransform rect,
	                                         float AnchorPositionMinX, float AnchorPositionMinY, float AnchorPositionsMaxX, float AnchorPositionsMaxY,
	                                         float OffsetPositionMinX = 0, float OffsetPositionMinY = 0, float OffsetPositionMaxX = 1f, float OffsetPositionMaxY = 1f) {
		SetAnchorsAndOffsets(rect, 
		                     new Vector2(AnchorPositionMinX, AnchorPositionMinY),
		                     new Vector2(AnchorPositionsMaxX, AnchorPositionsMaxY),
		                     new Vector2(OffsetPositionMinX, OffsetPositionMinY),
		                     new Vector2(OffsetPositionMaxX, OffsetPositionMaxY));
	}
	
	public static void SetAnchorsAndOffsets (this RectTransform rect,
	                                         Vector2 AnchorPositionMin, Vector2 AnchorPositionsMax,
	                                         Vector2? OffsetPositionMin = null, Vector2? OffsetPositionMax = null) {
		rect.anchorMin = AnchorPositionMin;
		rect.anchorMax = AnchorPositionsMax;
		// A null offset leaves the current one in place.
		rect.offsetMin = OffsetPositionMin ?? rect.offsetMin;
		rect.offsetMax = OffsetPositionMax ?? rect.offsetMax;
	}
	
	public static void MakeFullSize (this RectTransform rect) {
		rect.anchorMin = new Vector2(0f, 0f);
		rect.anchorMax = new Vector2(1f, 1f);
		// Offsets are copied from the anchors, so offsetMin becomes (0,0) and offsetMax becomes
		// (1,1).
		rect.offsetMin = rect.anchorMin;
		rect.offsetMax = rect.anchorMax;
		rect.localScale = Vector3.one;
	}

	public static Vector2 GetSize(this RectTransform rect) {
		List<RectTransform> hierachy = new List<RectTransform>();
		hierachy.Add(rect);
		// Walks up through parents whose type is exactly RectTransform, collecting them
		// root-first. It stops after the first parent with equal min and max anchors, since that
		// parent's sizeDelta is its full size.
		for (Transform parent = rect.parent; parent != null && parent.GetType() == typeof(RectTransform); parent = parent.parent) {
			RectTransform parentRect = (RectTransform)parent;
			hierachy.Insert(0, parentRect);
			if (parentRect.anchorMax == parentRect.anchorMin) {
				break;
			}
		}
		
		Vector2 size = hierachy[0].sizeDelta;
		// Each step scales by the child's anchor span and adds its sizeDelta. E.g. a
		// point-anchored parent of 800x600 and a child with anchors (0,0)-(0.5,1) and sizeDelta
		// (-20,0) give 800*0.5-20=380 by 600.
		for (int i = 1; i < hierachy.Count; i++) {
			RectTransform parent = hierachy[i];
			size.x *= parent.anchorMax.x - parent.anchorMin.x;
			size.y *= parent.anchorMax.y - parent.anchorMin.y;
			size += parent.sizeDelta;
		}
		
		return size;
	}
	
	public static Vector2 LocalSize (this RectTransform rect) {
		Rect worldRect = GetWorldRect(rect);
		return new Vector2(worldRect.width, worldRect.height);
	}
	
	public static float LocalWidth (this RectTransform rect) {
		return LocalSize (rect).x;
	}

	public static float LocalHeight (this RectTransform rect) {
		return LocalSize (rect).y;
	}

	public static RectTransform RectParent (this RectTransform rect) {
		return rect.parent as RectTransform;
	}

	/// <summary>
	/// Gets the world rect.
	/// </summary>
	/// <returns>The world rect.</returns>
	/// <param name="rect">Rect.</param>
	public static Rect GetWorldRect(this RectTransform rect) {
		Vector3[] corners = new Vector3[4];
		rect.GetWorldCorners(corners);

		float minX = 0f;
		float maxX = 0f;
		float minY = 0f;
		float maxY = 0f;
		Vector3 corner = Vector3.zero;
		// The first corner seeds the bounds. With rotation, the result is the axis-aligned box
		// around the corners, larger than the rect itself.
		for (int i = 0; i < corners.Length; i++) {
			corner = corners[i];

			if (i == 0) {
				maxX = minX = corner.x;
				maxY = minY = corner.y;
			} else {
				if (corner.x < minX) {
					minX = corner.x;
				}

				if (corner.x > maxX) {
					maxX = corner.x;
				}

				if (corner.y < minY) {
					minY = corner.y;
				}

				if (corner.y > maxY) {
					maxY = corner.y;
				}
			}
		}

		Rect finalRect = new Rect(minX, minY, Mathf.Abs(maxX - minX), Mathf.Abs(maxY - minY));

		return finalRect;
	}

	/// <summary>
	/// Gets reference resolution for the canvas the RectTransform is attached to.
	/// </summary>
	/// <returns>The reference resolution for the canvas that the rectTransform is attached to.</returns>
	/// <param name="transform">RectTransform on the canvas.</param>
	public static Vector2 RootReferenceResolution(this RectTransform transform) {
		// Uses the first CanvasScaler under the root. If none is found, GetComponentInChildren
		// returns null and this throws.
		return transform.root.GetComponentInChildren<CanvasScaler>().referenceResolution;
	}
}
