/*
 * Shows circle when a collider enters this trigger and hides it when a collider exits.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class circleactive : MonoBehaviour
{
	public GameObject circle;

	public circleactive()
	{
	}

	public virtual void OnTriggerExit(Collider col)
	{
		circle.active = false;
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		circle.active = true;
	}

	public virtual void Main()
	{
	}
}
