/*
 * Plays the crash sound whenever this object collides with an object named "Engel".
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class crashsound : MonoBehaviour
{
	public AudioSource crash;

	public crashsound()
	{
	}

	public virtual void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.name == "Engel")
		{
			crash.Play();
		}
	}

	public virtual void Main()
	{
	}
}
