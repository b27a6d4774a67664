/*
 * Helpers for picking list elements by index, finding matching positions, and removing duplicates
 * from a list in place.
 */
using System.Collections.Generic;
using System.Linq;

namespace PlatformSDK.Core.Extensions;

public static class ListExtensions
{
	public static List<T> ElementsAt<T>(this List<T> list, int[] indices)
	{
		var result = new List<T>(indices.Length);

		for (var i = 0; i < indices.Length; i++)
		{
			// The result follows the order of indices and keeps duplicates; an out-of-range index
			// throws.
			result.Add(list.ElementAt(indices[i]));
		}

		return result;
	}

	/// <summary>
	/// Returns the positions in first whose values occur in second: [a, b, c] against [c, a] gives
	/// [0, 2].
	/// </summary>
	public static int[] Intersect(this List<string> first, List<string> second)
	{
		if (first == null || second == null)
		{
			return new int[0];
		}

		var result = new List<int>(second.Count);

		for (var i = 0; i < first.Count; i++)
		{
			if (second.Contains(first[i]))
			{
				result.Add(i);
			}
		}

		return result.ToArray();
	}

	public static void SelfDistinct(this List<string> list)
	{
		// Distinct keeps the first occurrence of each value in its order. Refilling the same
		// instance lets existing references see the change.
		var distinctList = list.Distinct().ToList();
		list.Clear();
		list.AddRange(distinctList);
	}
}
