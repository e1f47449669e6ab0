/*
 * Serializable keyboard layout data: a layout is a list of rows, each row holding its keys as one
 * string, plus a UnityEvent type that carries a string.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace Jalnodor.Squash.Services.CustomKeyboard
{
	[Serializable()]
	public class RowLayout
	{
		public string keys;
		
		public RowLayout()
		{

		}
	}
	
	[Serializable()]
	public class KeyLayout
	{
		public List<RowLayout> rows;

		public KeyLayout()
		{

		}
	}
	
	[Serializable]
	public class StringEvent : UnityEvent<string>
    {

    }
}
