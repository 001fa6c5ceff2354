using System;
using UnityEngine;

[Serializable]
public class settings : MonoBehaviour
{
	/// <summary>
	/// The steering source that CarControldrift reads: 1 the touch wheel, 2 or 4 tilt, 3 the joystick.
	/// </summary>
	public static int control;
}
