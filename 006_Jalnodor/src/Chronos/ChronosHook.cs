/*
 * Repeat counts and sequence kinds; Indefinitely is -1, so DontRepeat is 0 and RepeatOnce is 1.
 */
using System.Runtime.CompilerServices;
using Chronos;
using UnityEngine;

namespace Chronos
{
	public enum RepeatRates
	{
		Indefinitely = -1,
		DontRepeat,
		RepeatOnce
	}

	public enum SequenceType
	{
		OneShot,
		Recurring,
		MultiTime
	}
}
