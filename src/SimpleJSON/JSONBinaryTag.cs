/*
 * Enumerates numbered tags for array, class, plain value and typed int, double, bool and float
 * value kinds.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

namespace SimpleJSON
{
	public enum JSONBinaryTag
	{
		Array = 1,
		Class = 2,
		Value = 3,
		IntValue = 4,
		DoubleValue = 5,
		BoolValue = 6,
		FloatValue = 7,
	}

}
