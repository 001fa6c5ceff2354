/*
 * Swaps this object's GUITexture between BrakePedalopak and BrakePedal: the pressed texture while
 * a touch rests on the "BrakePedal" object, the other at start and when a touch ends.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class renkbrake : MonoBehaviour
{
	public Texture2D BrakePedal;

	public GUITexture BrakeButton;

	public Texture2D BrakePedalopak;

	public renkbrake()
	{
	}

	public virtual void Start()
	{
		guiTexture.texture = BrakePedalopak;
	}

	public virtual void Awake()
	{
		BrakeButton = GameObject.Find("BrakePedal").guiTexture;
	}

	public virtual void Update()
	{
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Stationary && BrakeButton.HitTest(touch.position))
			{
				guiTexture.texture = BrakePedal;
			}
			else if (touch.phase == TouchPhase.Ended && !ReferenceEquals(BrakeButton, null))
			{
				guiTexture.texture = BrakePedalopak;
			}
		}
	}

	public virtual void Main()
	{
	}
}
