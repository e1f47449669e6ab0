/*
 * Ties a sprite index to a character index and a vertex index.
 */
using System.Runtime;
using UnityEngine;

namespace TMPro
{
	public struct TMP_SpriteInfo
	{
		public int spriteIndex;
		public int characterIndex;
		public int vertexIndex;
	}
}
