using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Jalnodor.Libraries.Nucleus
{
    /// <summary>
    /// Provides utilities for RectTransform objects that are helpful for building window sytems and UI manipulations
    /// </summary>
    public static class RectTransformClassExtensions
    {
        /// <summary>
        /// Note that the default max offsets are 1, not 0, so the rect is left 1 unit wider and
        /// taller than its anchors.
        /// </summary>
        public static void SetAnchorsAndOffsets(this RectTransform rect, float AnchorPositionMinX, float AnchorPositionMinY, float AnchorPositionsMaxX, float AnchorPositionsMaxY,
                                                                    float OffsetPositionMinX = 0, float OffsetPositionMinY = 0, float OffsetPositionMaxX = 1, float OffsetPositionMaxY = 1)
        {
            SetAnchorsAndOffsets(rect, new Vector2(AnchorPositionMinX, AnchorPositionMinY), new Vector2(AnchorPositionsMaxX, AnchorPositionsMaxY),
                                      new Vector2(OffsetPositionMinX, OffsetPositionMinY), new Vector2(OffsetPositionMaxX, OffsetPositionMaxY));
        }

        public static void SetAnchorsAndOffsets(this RectTransform rect, Vector2 AnchorPositionMin, Vector2 AnchorPositionsMax,
                                                                Vector2? OffsetPositionMin = null, Vector2? OffsetPositionMax = null)
        {
            rect.anchorMin = AnchorPositionMin;
            rect.anchorMax = AnchorPositionsMax;
            // An omitted offset is treated as Vector2.zero.
            rect.offsetMin = OffsetPositionMin.GetValueOrDefault();
            rect.offsetMax = OffsetPositionMax.GetValueOrDefault();
        }

        /// <summary>
        /// <para/> Sets rect anchors min to 0,0 anchors max to 1,1 offset min and max to that of the anchors, and local scale to Vector3.one
        /// <para/> Effectively making <paramref name="rect"/> the size of its parent.
        /// </summary>
        /// <param name="rect"></param>
        public static void MakeFullSize(this RectTransform rect)
        {
            rect.anchorMin = new Vector2(0f, 0f);
            rect.anchorMax = new Vector2(1f, 1f);
            // Offsets are set to the anchor values, so max becomes (1,1) and the rect extends 1
            // unit past the parent on that side.
            rect.offsetMin = rect.anchorMin;
            rect.offsetMax = rect.anchorMax;
            rect.localScale = Vector3.one;
        }

        /// <summary>
        /// Size of a RectTransform taking values in its parents into acount for anchors
        /// </summary>
        public static Vector2 GetSize(this RectTransform rect)
        {
            var parents = new List<RectTransform>() { rect };

            var parent = rect.parent;

            // Walks up through RectTransform parents and stops after the first parent whose
            // anchors are equal, because its sizeDelta is its absolute size.
            while (parent != null && parent.GetType() == typeof(RectTransform))
            {
                var r = (RectTransform)parent;
                parents.Insert(0, r);
                if (r.anchorMax == r.anchorMin) break;

                parent = parent.parent;
            }

            var size = parents[0].sizeDelta;

            for (int i = 1; i < parents.Count; i++)
            {
                var p = parents[i];

                // Each child's size is the span of its anchors times the parent's size plus its
                // own sizeDelta; for example, a 200 parent with anchors 0 to 0.5 and sizeDelta 10
                // gives 110.
                size.x = size.x * (p.anchorMax.x - p.anchorMin.x);
                size.y = size.y * (p.anchorMax.y - p.anchorMin.y);
                size += p.sizeDelta;
            }

            return size;
        }

        /// <summary>
        /// Size of a RectTransform taking values in its parents into acount for anchors
        /// </summary>
        public static Vector2 LocalSize(this RectTransform rect)
        {
            // The result is in world units with scale and rotation applied, not in local units.
            var rectSize = GetWorldRect(rect);

            return new Vector2(rectSize.width, rectSize.height);
        }

        public static float LocalWidth(this RectTransform rect)
        {
            return rect.LocalSize().x;
        }

        public static float LocalHeight(this RectTransform rect)
        {
            return rect.LocalSize().y;
        }

        public static RectTransform RectParent(this RectTransform rect)
        {
            return rect.parent as RectTransform;
        }

        /// <summary>
        /// get a rectangle that represents the corners in world space
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static Rect GetWorldRect(this RectTransform rect)
        {
            // first get all corners
            var corners = new Vector3[4];
            rect.GetWorldCorners(corners);

            float
                min_x = default(float),
                max_x = default(float),
                min_y = default(float),
                max_y = default(float);
            int i;
            var corner = Vector3.zero;
            // Takes the min and max of the four corners, so the rect is still axis-aligned when
            // the transform is rotated.
            for (i = 0; i < corners.Length; i++)
            {
                corner = corners[i];
                if (i == 0)
                {
                    max_x = min_x = corner.x;
                    max_y = min_y = corner.y;
                    continue;
                }
                if (corner.x < min_x) min_x = corner.x;
                if (corner.x > max_x) max_x = corner.x;
                if (corner.y < min_y) min_y = corner.y;
                if (corner.y > max_y) max_y = corner.y;
            }

            return new Rect(
                min_x,
                min_y,
                Mathf.Abs(max_x - min_x),
                Mathf.Abs(max_y - min_y) // our world size
                );
        }

        /// <summary>
        /// Current objects root canvas reference resolution
        /// </summary>
        public static Vector2 RootReferenceResolution(this RectTransform transform)
        {
            // Uses the first CanvasScaler found under the root; if there is none, reading canvas
            // throws.
            var canvas = transform.root.GetComponentInChildren<CanvasScaler>();

            return canvas.referenceResolution;
        }

    }
}
