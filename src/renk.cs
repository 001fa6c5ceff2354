/*
 * Swaps this object's GUITexture between GasPedalopak and GasPedal: the pressed texture while a
 * touch rests on the "GasPedal" object, the other at start and when a touch ends.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class renk : MonoBehaviour
{
	public Texture2D GasPedal;

	public GUITexture GasButton;

	public Texture2D GasPedalopak;

	public renk()
	{
	}

	public virtual void Start()
	{
		guiTexture.texture = GasPedalopak;
	}

	public virtual void Awake()
	{
		GasButton = GameObject.Find("GasPedal").guiTexture;
	}

	public virtual void Update()
	{
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Stationary && GasButton.HitTest(touch.position))
			{
				guiTexture.texture = GasPedal;
			}
			else if (touch.phase == TouchPhase.Ended && !ReferenceEquals(GasButton, null))
			{
				guiTexture.texture = GasPedalopak;
			}
		}
	}

	public virtual void Main()
	{
	}
}
