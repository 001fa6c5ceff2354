/*
 * Each trigger entry adds 50 to the shared score, rebinds circle2 and moves circle to a random
 * point with x in 15.2–66.3, z in -2.7–44 and fixed y -0.25.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class transform_check : MonoBehaviour
{
	public GameObject circle;

	public Animator circle2;

	public transform_check()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		Skor.skor += 50;
		circle2.Rebind();
		circle.transform.position = new Vector3(UnityEngine.Random.Range(15.2f, 66.3f), -0.25f, UnityEngine.Random.Range(-2.7f, 44f));
	}

	public virtual void Main()
	{
	}
}
