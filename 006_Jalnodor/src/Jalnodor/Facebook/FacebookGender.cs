/*
 * Gender values for a Facebook user; UNKNOWN is the zero default.
 */
namespace Jalnodor.Facebook
{
	public enum FacebookGender
	{
		UNKNOWN,
		MALE,
		FEMALE
	}
}
