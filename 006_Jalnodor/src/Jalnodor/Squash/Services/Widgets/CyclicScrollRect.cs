using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Jalnodor.Squash.Services.Widgets
{
	/// <summary>
	/// A horizontal ScrollRect whose cells form a ring: the cells added with AddChild are laid out
	/// with the cell at startChildIndex (counted in AddChild order) in the middle and the others
	/// wrapped round it, and when the scroll reaches either end the cell at the far end is moved
	/// round to that end, so the row can be scrolled on in both directions without stopping.
	/// </summary>
	public class CyclicScrollRect : ScrollRect
	{
		public int startChildIndex = 0;

		private List<Transform> _cells = new List<Transform>();
		private bool _needsArranging = false;

		/// <summary>
		/// The cell goes under the content. The ring is arranged on the next Update, once the
		/// caller has added all its cells and chosen startChildIndex.
		/// </summary>
		public void AddChild(GameObject child)
		{
			child.transform.SetParent(content, false);
			_cells.Add(child.transform);
			_needsArranging = true;
		}

		void Update()
		{
			if (_needsArranging)
			{
				_needsArranging = false;
				ArrangeAroundStartChild();
			}
			else
			{
				WrapAtEnds();
			}
		}

		/// <summary>
		/// With 5 cells and startChildIndex 0 the order becomes 3, 4, 0, 1, 2, and the scroll is
		/// set to its middle.
		/// </summary>
		private void ArrangeAroundStartChild()
		{
			int count = _cells.Count;
			int first = startChildIndex - count / 2;
			for (int i = 0; i < count; i++)
			{
				_cells[((first + i) % count + count) % count].SetSiblingIndex(i);
			}
			normalizedPosition = new Vector2(0.5f, normalizedPosition.y);
		}

		/// <summary>
		/// Moving one cell from one end to the other shifts the row by one cell, so the position
		/// steps back by one cell's share of the scroll to keep the same cells in view.
		/// </summary>
		private void WrapAtEnds()
		{
			int count = content.childCount;
			if (count < 3)
			{
				return;
			}

			float x = normalizedPosition.x;
			float cellStep = 1f / (count - 1);
			if (x >= 1f)
			{
				content.GetChild(0).SetAsLastSibling();
				normalizedPosition = new Vector2(x - cellStep, normalizedPosition.y);
			}
			else if (x <= 0f)
			{
				content.GetChild(count - 1).SetAsFirstSibling();
				normalizedPosition = new Vector2(x + cellStep, normalizedPosition.y);
			}
		}
	}
}
