/*
 * Selects which axes the joystick knob may move along.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public enum HareketModu
{
	XveY,
	SadeceX,
	SadeceY
}
