/*
 * Holds a shared string constant for the fallback trait name.
 */
namespace BELTEZA
{
	public static class Traits
	{
		public const string FALL_BACK = "fallback";
	}
}
