/*
 * Counts down sure seconds from Start; once they pass, the game drops to half speed and the
 * "garage" scene loads after a two-second wait. Update scales fuel's width by sure / 120, so a
 * sure of 60 draws it at half width.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class gerisayim : MonoBehaviour
{
	private float startTime;

	public string textTime;

	public float sure;

	public GameObject fuel;

	public gerisayim()
	{
	}

	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
		startTime = Time.time;
	}

	public virtual void Update()
	{
		fuel.transform.localScale = new Vector3(sure / 120f, 1f, 1f);
	}

	public virtual IEnumerator Wait()
	{
		Time.timeScale = 0.5f;
		// WaitForSeconds uses scaled time, so at timeScale 0.5 this wait spans four real seconds.
		yield return new WaitForSeconds(2f);
		Application.LoadLevel("garage");
	}

	public virtual void OnGUI()
	{
		if (!(sure + startTime - Time.time >= 0f))
		{
			StartCoroutine(Wait());
		}
		float remaining = 0f;
		if (!(sure + startTime - Time.time <= 0f))
		{
			remaining = sure + startTime - Time.time;
		}
		int minutes = (int)(remaining / 60f);
		int seconds = (int)(remaining % 60f);
		textTime = string.Format("{0:00}:{1:00}", minutes, seconds);
	}

	public virtual void Main()
	{
	}
}
