/*
 * Ends the run when this object hits one named "Engel": animators on objects tagged "barierr"
 * stop, the level unlocker is disabled, the crash sound plays, the failure GUI elements appear and
 * engine torque drops to zero. Start must find "Finish_collider" and "GTR" before any collision.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class carpma1 : MonoBehaviour
{
	public GUIText failed;

	public GUITexture menu;

	public GUITexture restart;

	public GUITexture karartma;

	public GameObject altlik;

	public AudioSource crash;

	public GameObject crashgui;

	private Level_unlocker levelUnlocker;

	private CarControldrift carControl;

	public carpma1()
	{
	}

	public virtual void Start()
	{
		levelUnlocker = (Level_unlocker)GameObject.Find("Finish_collider").GetComponent("Level_unlocker");
		carControl = (CarControldrift)GameObject.Find("GTR").GetComponent("CarControldrift");
	}

	public virtual void OnCollisionEnter(Collision col)
	{
		// Once this component is disabled, collisions are ignored here.
		if (!enabled)
		{
			return;
		}
		if (col.gameObject.name == "Engel")
		{
			GameObject[] array = GameObject.FindGameObjectsWithTag("barierr");
			for (int i = 0; i < array.Length; i++)
			{
				((Animator)array[i].GetComponent(typeof(Animator))).enabled = false;
			}
			levelUnlocker.enabled = false;
			crash.Play();
			failed.active = true;
			menu.active = true;
			restart.active = true;
			altlik.active = true;
			crashgui.active = true;
			carControl.EngineTorque = 0;
			karartma.active = true;
		}
	}

	public virtual void Main()
	{
	}
}
