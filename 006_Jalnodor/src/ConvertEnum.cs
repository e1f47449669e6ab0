/*
 * Declares part of ConvertEnum with one static string-to-int dictionary shared class-wide.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public partial class ConvertEnum {
	private static Dictionary<string,int> fu;
}
