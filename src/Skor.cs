using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class Skor : MonoBehaviour
{
	/// <summary>
	/// Static so that other scripts can add points. Start resets it each run.
	/// </summary>
	[NonSerialized]
	public static int skor;

	public GUIText skor2;

	private float sidewaysSlip;

	private float scoreRemainder;

	public Skor()
	{
	}

	static Skor()
	{
	}

	public virtual void Start()
	{
		Time.timeScale = 1f;
		skor = 0;
	}

	public virtual void Update()
	{
		WheelHit outHit = default(WheelHit);
		((WheelCollider)transform.GetComponent(typeof(WheelCollider))).GetGroundHit(out outHit);
		sidewaysSlip = Mathf.Abs(outHit.sidewaysSlip);
		// Only a sideways slip above 3 scores. A slip of 7.4 adds 7 × 0.13 = 0.91; the fraction that
		// the cast drops is kept for the next frame.
		if (!(sidewaysSlip <= 3f))
		{
			// The score does not grow while the game is paused, but it is still saved.
			if (Time.timeScale != 0f)
			{
				scoreRemainder = scoreRemainder % 1f + Mathf.Round(sidewaysSlip) * 0.13f;
				skor = (int)(skor + scoreRemainder);
			}
			PlayerPrefs.SetInt("skor", skor);
		}
	}

	public virtual void OnGUI()
	{
		skor2.text = skor.ToString() + "$";
	}

	public virtual void Main()
	{
	}
}
