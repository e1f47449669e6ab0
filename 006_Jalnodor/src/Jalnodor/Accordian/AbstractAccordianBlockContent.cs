/*
 * Defines the contract for one block of content inside an accordion: its height, header title, two
 * header colours, overlay and background options, plus lifecycle callbacks for init, transition
 * in, contraction, expansion and visibility changes. The enums name where content is anchored,
 * where a block sits relative to the expanded one, and how visible it is, and AccordianBlockState
 * pairs a visibility with a position status.
 */
using Jalnodor.ViewManagerSystem;

using UnityEngine;

namespace Jalnodor.Accordian
{
	public enum ContentAnchor
	{
		TOP,
		BOTTOM,
		IN_BETWEEN,
	}

	public enum ContentTypeEnum
	{
		PAST,
		CONTENT_EXPANDED,
		CONTENT_AT_PAST,
		CONTENT_AT_FUTURE,
		CONTENT_SINGLE_BLOCK, // Only One
		FUTURE,
		INVALID
	}

	public enum VisibilityEnum
	{
		EXPANDED,
		PARTIAL,
		CONTRACTED,
		OVERSIZED,
		INVALID
	}

	public struct AccordianBlockState
	{
		public VisibilityEnum visibility;
		public ContentTypeEnum status;
	}

	public delegate void BlockInitCompleteDelegate();

	public interface AbstractAccordianBlockContent
	{
		float GetHeight();
		void SetOnInitComplete(BlockInitCompleteDelegate initCompleteDel);
		string GetHeaderTitle();
		Color GetHeaderColourOne();
		Color GetHeaderColourTwo();
		bool HideHeaderBackground();
		Color GetContentBackgroundColour();
		bool DisableBackground();
		GameObject GetHeaderOverlay();
		void OnInit();
		void BeginTransitionIn(bool returnedToView);
		void OnTransitionInComplete(bool returnedToView);
		void OnContracted();
		void OnExpanded();
		/// <summary>
		/// Receives the content's visible vertical range, lower bound first, then upper.
		/// </summary>
		void OnContentVisibilityChange(float yLower, float yUpper);
	}
}
