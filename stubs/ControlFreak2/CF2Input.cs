// Stand-in for the ControlFreak2 touch-control asset, which can't be had here: CF2Input hands
// each call on to the UnityEngine.Input stand-in, which holds the keys and axes the host sets.
using UnityEngine;

namespace ControlFreak2
{
	public static class CF2Input
	{
		public static bool GetKeyDown(KeyCode key) => Input.GetKeyDown(key);
		public static bool GetKeyUp(KeyCode key) => Input.GetKeyUp(key);
		public static float GetAxis(string axis) => Input.GetAxis(axis);
	}
}
