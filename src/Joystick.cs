/*
 * Turns one touch into a stick value in sonuc, each axis from -1 to 1. Start fixes the stick at a
 * margin-derived spot, or, with dinamikKonumlandir, hides it until a touch on the left half places
 * it. Update captures one finger by fingerId, moves the knob through JoystickKimildat and resets
 * when that finger is gone; OnGUI draws base and knob with the shared fade alpha.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class Joystick : MonoBehaviour
{
	public Texture2D joystickTexture;

	public Texture2D joystickcase;

	public int joystickEbat;

	public int hareketAlaniYaricap;

	public HareketModu hareketEkseni;

	public bool dinamikKonumlandir;

	public int solBoslukPixel;

	public int asagiBoslukPixel;

	public float solBoslukYuzde;

	public float asagiBoslukYuzde;

	private Rect caserect;

	private Rect joystickRect;

	private Rect joystickGorunumRect;

	/// <summary>
	/// Stick centre in GUI coordinates, with y measured from the top.
	/// </summary>
	private Vector2 merkezNoktasi;

	private float gorunurluk;

	/// <summary>
	/// fingerId of the touch driving the stick, or -1 when none is captured.
	/// </summary>
	private int parmakId;

	[HideInInspector]
	public Vector2 sonuc;

	public Joystick()
	{
		joystickEbat = 128;
		hareketAlaniYaricap = 128;
		solBoslukPixel = -1;
		asagiBoslukPixel = -1;
		solBoslukYuzde = 15f;
		asagiBoslukYuzde = 15f;
		gorunurluk = 1f;
		parmakId = -1;
		sonuc = Vector2.zero;
	}

	public virtual void Start()
	{
		if (!dinamikKonumlandir)
		{
			// Negative pixel margins, the default, fall back to percentages: on 1280×720 at 15%
			// they become 192 and 108, so joystickRect starts at y = 720 - 108 - 128 = 484 and the
			// centre is (256, 548).
			if (solBoslukPixel < 0 || asagiBoslukPixel < 0)
			{
				solBoslukPixel = (int)(Screen.width * solBoslukYuzde / 100f);
				asagiBoslukPixel = (int)(Screen.height * asagiBoslukYuzde / 100f);
			}
			joystickRect = new Rect(solBoslukPixel, Screen.height - asagiBoslukPixel - joystickEbat, joystickEbat, joystickEbat);
			joystickGorunumRect = joystickRect;
			merkezNoktasi = new Vector2(joystickRect.x + joystickEbat / 2, joystickRect.y + joystickEbat / 2);
			caserect = new Rect(merkezNoktasi.x - joystickEbat, merkezNoktasi.y - joystickEbat, joystickEbat * 2, joystickEbat * 2);
		}
		else
		{
			// The dynamic stick stays invisible, with no knob rect, until a touch places it.
			gorunurluk = 0f;
			joystickGorunumRect = default(Rect);
		}
	}

	public virtual void Update()
	{
		bool parmakBulundu = false;
		foreach (Touch touch in Input.touches)
		{
			// A finger is captured only in its Began phase; after that, touches with other ids are
			// ignored.
			if (parmakId == -1)
			{
				if (touch.phase == TouchPhase.Began)
				{
					if (dinamikKonumlandir)
					{
						// Touch positions measure y from the bottom of the screen and GUI rects
						// from the top, hence Screen.height - y.
						if (JoystickOlusturulsunMu(new Vector2(touch.position.x, Screen.height - touch.position.y)))
						{
							parmakId = touch.fingerId;
							parmakBulundu = true;
							caserect = new Rect(touch.position.x - joystickEbat, Screen.height - touch.position.y - joystickEbat, joystickEbat * 2, joystickEbat * 2);
							joystickRect = new Rect(touch.position.x - joystickEbat / 2f, Screen.height - touch.position.y - joystickEbat / 2f, joystickEbat, joystickEbat);
							joystickGorunumRect = joystickRect;
							merkezNoktasi = new Vector2(touch.position.x, joystickRect.y + joystickEbat / 2);
						}
					}
					else if (joystickRect.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y)))
					{
						parmakId = touch.fingerId;
						JoystickKimildat(touch.position);
						parmakBulundu = true;
					}
				}
			}
			else if (parmakId == touch.fingerId)
			{
				parmakBulundu = true;
				// A stationary captured finger still counts as present but leaves the knob where
				// it is.
				if (touch.phase == TouchPhase.Moved)
				{
					JoystickKimildat(touch.position);
				}
			}
		}
		// If the captured finger is missing from this frame's touches, parmakBulundu stays false, so
		// the output and knob reset.
		if (!parmakBulundu)
		{
			parmakId = -1;
			sonuc = Vector2.zero;
			joystickGorunumRect = joystickRect;
			if (dinamikKonumlandir)
			{
				// At 5 per second a full fade takes 0.2 s.
				gorunurluk -= Time.deltaTime * 5f;
				if (gorunurluk < 0f)
				{
					gorunurluk = 0f;
				}
			}
		}
		else if (dinamikKonumlandir)
		{
			gorunurluk += Time.deltaTime * 5f;
			if (gorunurluk > 1f)
			{
				gorunurluk = 1f;
			}
		}
	}

	public virtual void JoystickKimildat(Vector2 pozisyon)
	{
		if (hareketEkseni == HareketModu.SadeceX)
		{
			pozisyon.y = merkezNoktasi.y;
		}
		else
		{
			pozisyon.y = Screen.height - pozisyon.y;
		}
		if (hareketEkseni == HareketModu.SadeceY)
		{
			pozisyon.x = merkezNoktasi.x;
		}
		// Beyond hareketAlaniYaricap the point is pulled back onto the circle: with radius 128 and
		// centre (256, 548), a touch at (456, 548) lands on (384, 548), giving sonuc (1, 0).
		if (Vector2.Distance(pozisyon, merkezNoktasi) > hareketAlaniYaricap)
		{
			Vector2 yon = (pozisyon - merkezNoktasi).normalized;
			pozisyon = merkezNoktasi + yon * hareketAlaniYaricap;
		}
		joystickGorunumRect.x = pozisyon.x - joystickEbat / 2;
		joystickGorunumRect.y = pozisyon.y - joystickEbat / 2;
		// y is negated so dragging up on screen yields a positive value.
		sonuc = new Vector2((pozisyon.x - merkezNoktasi.x) / hareketAlaniYaricap, (0f - (pozisyon.y - merkezNoktasi.y)) / hareketAlaniYaricap);
		Debug.Log(sonuc);
	}

	public virtual bool JoystickOlusturulsunMu(Vector2 pozisyon)
	{
		// Only the left half of the screen may spawn a dynamic stick; being virtual, this test can
		// be overridden.
		return pozisyon.x < Screen.width / 2;
	}

	public virtual void OnGUI()
	{
		// Both textures share the fade alpha, and alpha is set back to 1 afterwards.
		Color color = GUI.color;
		color.a = gorunurluk;
		GUI.color = color;
		GUI.DrawTexture(caserect, joystickcase);
		GUI.DrawTexture(joystickGorunumRect, joystickTexture);
		color = GUI.color;
		color.a = 1f;
		GUI.color = color;
	}

	public virtual void Main()
	{
	}
}
