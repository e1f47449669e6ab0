/*
 * Provides two helpers. The comparer treats objects as equal only when they are the same
 * reference. The Array.ForEach extension passes every index tuple of an array of any rank to an
 * action, and ArrayTraverse steps through those tuples like an odometer.
 */
using System;
using System.Collections.Generic;
using Jalnodor;

#region ReferenceEqualityComparer

namespace System 
{
	public class ReferenceEqualityComparer: EqualityComparer<Object>
	{
		public override bool Equals( Object x,Object y)
		{
			return ReferenceEquals( x , y );
		}
		public override int GetHashCode(Object obj)
		{
			// Null hashes to 0, and references that are the same object always get the same hash.
			if( obj == null ) return 0;
			return obj.GetHashCode();
		}
	}
}

namespace System.ArrayExtensions 
{
	public static class ArrayExtensions 
	{
		public static void ForEach(this Array array, Action<Array, int[]> action) 
		{
			// An empty array never calls the action; otherwise the starting all-zero position is
			// visited first.
			if (array.LongLength == 0) return;
			ArrayTraverse walker = new ArrayTraverse(array);
			// The same Position array is passed on every call and changed between calls, so the
			// action must copy it to keep it.
			do action(array, walker.Position);
			while (walker.Step());
		}
	}

	internal class ArrayTraverse 
	{
		public int[] Position;
		private int[] maxLengths;
		public ArrayTraverse(Array array) 
		{
			maxLengths = new int[array.Rank];
			for (int i = 0; i < array.Rank; ++i) 
			{
				maxLengths[i] = array.GetLength(i) - 1;
			}
			Position = new int[array.Rank];
		}

		/// <summary>
		/// Dimension 0 changes fastest: a 2×3 array yields (0,0), (1,0), (0,1), (1,1), (0,2),
		/// (1,2). Step returns false after the last tuple.
		/// </summary>
		public bool Step() 
		{
			for (int i = 0; i < Position.Length; ++i) 
			{
				if (Position[i] < maxLengths[i]) 
				{
					Position[i]++;
					for (int j = 0; j < i; j++) 
					{
						Position[j] = 0;
					}
					return true;
				}
			}
			return false;
		}
	}
}
#endregion ReferenceEqualityComparer
