// Stand-in for UnityScript.Lang, the UnityScript runtime library that no registry serves: only the
// members that the game's scripts call.
namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		// Drops the fraction, as a cast to int does.
		public static int parseInt(float value)
		{
			return (int)value;
		}
	}
}
