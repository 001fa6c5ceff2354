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
		// Each channel is a sine in the range -1 to 1 with its own period (about 6.3, 8.4 and 4.2
		// s), so the mixed color rarely repeats.
		float num = Mathf.Sin(Time.time * 1f);
		Color color = altlik.color;
		color.r = num;
		altlik.color = color;
		float num2 = Mathf.Sin(Time.time * 0.75f);
		Color color3 = altlik.color;
		color3.g = num2;
		altlik.color = color3;
		float num3 = Mathf.Sin(Time.time * 1.5f);
		Color color5 = altlik.color;
		color5.b = num3;
		altlik.color = color5;
	}

	public virtual void Main()
	{
	}
}
