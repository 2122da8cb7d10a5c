using System.Collections.Generic;
using System.Linq;

public static class Randomness
{
	/// <summary>
	/// Returns the same pairs in a random order; a dictionary built by adding them in that order
	/// enumerates them in that order.
	/// </summary>
	public static Dictionary<string, string> ShuffleStringsDictionary(this Dictionary<string, string> dictionary)
	{
		return dictionary.OrderBy(pair => UnityEngine.Random.Range(0, int.MaxValue)).ToDictionary(pair => pair.Key, pair => pair.Value);
	}
}
