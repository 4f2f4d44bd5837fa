// Stand-in for the outside PlayerPrefsX helper, written from its two callers: it keeps an int
// array in PlayerPrefs, its length under "key.Length" and each element under "key.index", so an
// array is saved and loaded with the rest of a slot. See README.md.
using UnityEngine;

public static class PlayerPrefsX
{
	public static void SetIntArray(string key, int[] intArray)
	{
		PlayerPrefs.SetInt(key + ".Length", intArray.Length);
		for (int i = 0; i < intArray.Length; i++)
		{
			PlayerPrefs.SetInt(key + "." + i, intArray[i]);
		}
	}

	/// <summary>The stored array; an empty one for a key that was never set.</summary>
	public static int[] GetIntArray(string key)
	{
		int[] intArray = new int[PlayerPrefs.GetInt(key + ".Length")];
		for (int i = 0; i < intArray.Length; i++)
		{
			intArray[i] = PlayerPrefs.GetInt(key + "." + i);
		}
		return intArray;
	}
}
