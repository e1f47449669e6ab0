/*
 * Serializable pair of score colours that default to yellow and magenta.
 */
using Jalnodor.Squash.Extensions;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Jalnodor.Squash.Game
{
	[Serializable]
	public class ScoreColours
	{
		public Color scoreColourOne = Color.yellow;
		public Color scoreColourTwo = Color.magenta;
	}
}
