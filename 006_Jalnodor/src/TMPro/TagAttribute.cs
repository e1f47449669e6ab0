/*
 * Locates a tag attribute by start index and length, with a hash code.
 */
namespace TMPro
{
	public struct TagAttribute
	{
		public int startIndex;
		public int length;
		public int hashCode;
	}
}
