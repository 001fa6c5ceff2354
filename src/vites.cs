/*
 * Toggles this object's GUITexture between ilerivites and gerivites each time a touch begins on
 * it, starting from ilerivites. Awake stores the "vites" object's GUITexture in e.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class vites : MonoBehaviour
{
	public Texture2D ilerivites;

	public GUITexture e;

	public Texture2D gerivites;

	public vites()
	{
	}

	public virtual void Start()
	{
		guiTexture.texture = ilerivites;
	}

	public virtual void Awake()
	{
		e = GameObject.Find("vites").guiTexture;
	}

	public virtual void Update()
	{
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{
				// Any other texture is left as is, since only these two are checked.
				if (guiTexture.texture == gerivites)
				{
					guiTexture.texture = ilerivites;
				}
				else if (guiTexture.texture == ilerivites)
				{
					guiTexture.texture = gerivites;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
