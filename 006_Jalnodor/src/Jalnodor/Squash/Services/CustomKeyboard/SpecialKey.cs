/*
 * Serializable settings for one special key: its name, character id, label text, sprite, colour
 * and width.
 */
using System;
using UnityEngine;

namespace Jalnodor.Squash.Services.CustomKeyboard
{
	[Serializable()]
	public class SpecialKey
	{
		public SpecialKeyName name;
		public string charID;
		public string text;
		public Sprite sprite;
		public Color color;
		public float keyWidth;
		
		public SpecialKey()
		{
			
		}
	}
}
