/*
 * Whether a Facebook permission was declined or granted; DECLINED is the zero default.
 */
namespace Jalnodor.Facebook
{
	public enum PermissionStatus
	{
		DECLINED,
		GRANTED
	}
}
