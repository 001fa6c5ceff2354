using System;
using UnityEngine;

/// <summary>
/// On "Finish_collider": reaching it unlocks the next level. carpma1 disables it when the car crashes.
/// </summary>
[Serializable]
public class Level_unlocker : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider col)
	{
		// Unity sends trigger messages to disabled scripts too, so a crashed run unlocks nothing.
		if (!enabled)
		{
			return;
		}
		PlayerPrefs.SetInt("level", Application.loadedLevel + 1);
	}
}
