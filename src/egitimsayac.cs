/*
 * Counts down sure seconds from Start and writes the remaining time as mm:ss into this object's UI
 * Text on each OnGUI pass, showing timesup once the time has run out.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class egitimsayac : MonoBehaviour
{
	private float startTime;

	public GameObject timesup;

	public string textTime;

	public float sure;

	public egitimsayac()
	{
	}

	public virtual void Awake()
	{
		timesup.gameObject.active = false;
	}

	public virtual void Start()
	{
		startTime = Time.time;
	}

	public virtual void Wait()
	{
		timesup.gameObject.active = true;
	}

	public virtual void OnGUI()
	{
		if (!(sure + startTime - Time.time >= 0f))
		{
			Wait();
		}
		float remaining = 0f;
		if (!(sure + startTime - Time.time <= 0f))
		{
			remaining = sure + startTime - Time.time;
		}
		// With 75.4 s left this gives 01:15; after expiry remaining stays 0, so 00:00.
		int minutes = (int)(remaining / 60f);
		int seconds = (int)(remaining % 60f);
		textTime = string.Format("{0:00}:{1:00}", minutes, seconds);
		((UnityEngine.UI.Text)GetComponent(typeof(UnityEngine.UI.Text))).text = textTime;
	}

	public virtual void Main()
	{
	}
}
