/*
 * Dims pedal to alpha 0.255 while a touch rests on it and sets alpha 0.64 when a touch over it
 * ends.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class opaklik : MonoBehaviour
{
	public GUITexture pedal;

	public opaklik()
	{
	}

	public virtual void Update()
	{
		foreach (Touch touch in Input.touches)
		{
			// Only Stationary touches dim it, so a moving finger leaves the alpha unchanged.
			if (touch.phase == TouchPhase.Stationary && pedal.HitTest(touch.position))
			{
				Color color = pedal.color;
				color.a = 0.255f;
				pedal.color = color;
			}
			else if (touch.phase == TouchPhase.Ended && pedal.HitTest(touch.position))
			{
				Color color = pedal.color;
				color.a = 0.64f;
				pedal.color = color;
			}
		}
	}

	public virtual void Main()
	{
	}
}
