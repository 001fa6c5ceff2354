/*
 * Places this object at the wheel's ground contact, the same way a wheel model is placed, and
 * switches skid smoke and skid marks by the wheel's sideways slip. Start hides the marks and puts
 * the smoke smokeDepth below this object.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class duman : MonoBehaviour
{
	public WheelCollider CorrespondingCollider;

	public GameObject skidMarkPrefab;

	public GameObject skidSmoke;

	public float smokeDepth;

	public duman()
	{
		smokeDepth = 1f;
	}

	public virtual void Start()
	{
		skidMarkPrefab.gameObject.active = false;
		skidSmoke.transform.position = transform.position;
		Vector3 position = skidSmoke.transform.position;
		position.y -= smokeDepth;
		skidSmoke.transform.position = position;
	}

	public virtual void Update()
	{
		RaycastHit hitInfo = default(RaycastHit);
		Vector3 wheelCenter = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
		if (Physics.Raycast(wheelCenter, -CorrespondingCollider.transform.up, out hitInfo, CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius))
		{
			transform.position = hitInfo.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
		}
		else
		{
			transform.position = wheelCenter - CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance;
		}
		WheelHit outHit = default(WheelHit);
		CorrespondingCollider.GetGroundHit(out outHit);
		// The two thresholds form a hysteresis band: effects start above a slip of 6 and stop only
		// at 0.75 or below, so a slip of 3 keeps whatever state was last set.
		if (!(Mathf.Abs(outHit.sidewaysSlip) <= 6f))
		{
			skidSmoke.particleEmitter.emit = true;
			skidMarkPrefab.gameObject.active = true;
		}
		else if (!(Mathf.Abs(outHit.sidewaysSlip) > 0.75f))
		{
			skidSmoke.particleEmitter.emit = false;
			skidMarkPrefab.gameObject.active = false;
		}
	}

	public virtual void Main()
	{
	}
}
