/*
 * Serializable pair of a sub-view object and its saved height.
 */
using System;
using UnityEngine;

namespace Jalnodor.Squash.Services.CompositeView
{
	[Serializable]
	public class SubViewDesc
	{
		public GameObject obj;
		public float height;

		public SubViewDesc ()
		{
		}
	}
}
