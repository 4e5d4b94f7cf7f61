// Stand-in for UnityScript.Lang, the UnityScript runtime library that no registry serves: only the
// members that the game's scripts call.
using System;

namespace UnityScript.Lang
{
	public static class Extensions
	{
		public static int get_length(Array array)
		{
			return array.Length;
		}
	}

	public static class UnityBuiltins
	{
		// Drops the fraction, as a cast to int does.
		public static int parseInt(float value)
		{
			return (int)value;
		}
	}
}
