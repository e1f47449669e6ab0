/*
 * Extension helpers for laying out Unity RectTransforms: resetting to a centred or stretched
 * default, shifting the anchored position, reading size and parent, and resizing. SetSize is the
 * shared resizing core, used by SetWidth, SetHeight and Reset's centre mode. It grows or shrinks
 * the rect around its pivot by moving both offset corners.
 */
using UnityEngine;
using System.Collections.Generic;

public static class RectTransformExtensions
{
    public enum AnchorModes
    {
        Center = 0,
        Stretch = 1
    }

    public static void Reset(this RectTransform trans, AnchorModes mode = AnchorModes.Center)
    {
        trans.localPosition = Vector3.zero;
        trans.localRotation = Quaternion.identity;
        trans.localScale = Vector3.one;
        trans.pivot = new Vector2(0.5f, 0.5f);
        if (mode == AnchorModes.Center)
        {
            // The size is set after the anchors change, so the offsets are worked out from the
            // new anchors.
            trans.anchorMin = new Vector2(0.5f, 0.5f);
            trans.anchorMax = new Vector2(0.5f, 0.5f);
            trans.SetSize(new Vector2(100, 100));
        }
        else
        {
            trans.anchorMin = new Vector2(0, 0);
            trans.anchorMax = new Vector2(1, 1);
            // Anchors at the parent's corners with zero sizeDelta make the rect exactly fill its
            // parent.
            trans.sizeDelta = Vector2.zero;
        }
    }

    // "Displaces" the anchor position by a certain x,y amount.
    public static void DisplaceAnchoredPosition(this RectTransform trans, float x, float y)
    {
        // anchoredPosition is a struct property, so the copy is changed and written back as a
        // whole.
        Vector2 anchored = trans.anchoredPosition;
        anchored.x += x;
        anchored.y += y;
        trans.anchoredPosition = anchored;
    }

    public static Vector2 GetSize(this RectTransform rect)
    {
        var hierarchy = new List<RectTransform>();

        hierarchy.Add(rect);

        // The walk goes up through parents whose type is exactly RectTransform and stops after the
        // first one with point anchors, whose sizeDelta is its full size. If none is found, the
        // outermost rect's sizeDelta is taken as it is.
        for (var parent = rect.parent; parent != null && parent.GetType() == typeof(RectTransform); parent = parent.parent)
        {
            var parentRectTransform = (RectTransform)parent;
            hierarchy.Insert(0, parentRectTransform);

            if (parentRectTransform.anchorMax == parentRectTransform.anchorMin)
            {
                break;
            }
        }

        var result = hierarchy[0].sizeDelta;
        // Each child scales the parent size by its anchor span and adds its own sizeDelta. For
        // example, a parent of 200 by 100 and a child with anchors 0 to 1 in x, 0.5 to 0.5 in y
        // and sizeDelta (-20, 40) gives (180, 40).
        for (var i = 1; i < hierarchy.Count; i++)
        {
            var currentRect = hierarchy[i];
            result.x *= (currentRect.anchorMax.x - currentRect.anchorMin.x);
            result.y *= (currentRect.anchorMax.y - currentRect.anchorMin.y);
            result += currentRect.sizeDelta;
        }

        return result;   
    }

    public static float GetWidth(this RectTransform trans)
    {
        return trans.rect.width;
    }

    public static float GetHeight(this RectTransform trans)
    {
        return trans.rect.height;
    }
    
    public static void SetWidth(this RectTransform trans, float newSize)
    {
        SetSize(trans, new Vector2(newSize, trans.rect.size.y));
    }

    public static void SetHeight(this RectTransform trans, float newSize)
    {
        SetSize(trans, new Vector2(trans.rect.size.x, newSize));
    }

    /// <summary>
    /// Sets the position of the pivot point relative to the anchors, as a local position
    /// </summary>
    public static void SetPositionOfPivot(this RectTransform trans, Vector2 newPos)
    {
        trans.localPosition = new Vector3(newPos.x, newPos.y, trans.localPosition.z);
    }
    /// <summary>
    /// Sets the size of the element independently from the anchors
    /// </summary>
    public static void SetSize(this RectTransform trans, Vector2 newSize)
    {
        Vector2 oldSize = trans.rect.size;
        Vector2 deltaSize = newSize - oldSize;
        // The size change is split by the pivot so the pivot keeps its place. With pivot 0.5,
        // going from width 100 to 120 moves offsetMin.x by -10 and offsetMax.x by +10, while pivot
        // 0 puts all 20 on the right.
        trans.offsetMin = trans.offsetMin - new Vector2(deltaSize.x * trans.pivot.x, deltaSize.y * trans.pivot.y);
        trans.offsetMax = trans.offsetMax + new Vector2(deltaSize.x * (1f - trans.pivot.x), deltaSize.y * (1f - trans.pivot.y));
    }

    public static RectTransform RectParent(this RectTransform rect)
    {
        // The as cast gives null when there is no parent or the parent is a plain Transform.
        return rect.parent as RectTransform;
    }
}
