/*
 * Cycles altlik's red, green and blue channels with sine waves of different speeds.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class renk_degistirme : MonoBehaviour
{
	public GUITexture altlik;

	public renk_degistirme()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Color color = altlik.color;
		// Each channel follows sin between -1 and 1; red repeats every 2π ≈ 6.28 s.
		color.r = Mathf.Sin(Time.time * 1f);
		color.g = Mathf.Sin(Time.time * 0.75f);
		color.b = Mathf.Sin(Time.time * 1.5f);
		altlik.color = color;
	}

	public virtual void Main()
	{
	}
}
