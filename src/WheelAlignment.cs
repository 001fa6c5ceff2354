/*
 * Keeps a wheel model on its WheelCollider: a ray down from the collider centre, as long as
 * suspension travel plus radius, puts the model one radius above the hit, or at full suspension
 * drop when nothing is hit. The model then turns by steer angle and accumulated spin, and
 * SlipPrefab is spawned at the contact point while sideways slip exceeds 10.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
[AddComponentMenu("Vehicle/WheelAlignment")]
public class WheelAlignment : MonoBehaviour
{
	public WheelCollider CorrespondingCollider;

	public GameObject SlipPrefab;

	private float RotationValue;

	public WheelAlignment()
	{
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
		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0f);
		// rpm × 6 converts revolutions per minute to degrees per second (360 / 60); 100 rpm adds
		// 600° per second.
		RotationValue += CorrespondingCollider.rpm * 6f * Time.deltaTime;
		WheelHit outHit = default(WheelHit);
		CorrespondingCollider.GetGroundHit(out outHit);
		if (!(Mathf.Abs(outHit.sidewaysSlip) <= 10f) && SlipPrefab)
		{
			UnityEngine.Object.Instantiate(SlipPrefab, outHit.point, Quaternion.identity);
		}
	}

	public virtual void Main()
	{
	}
}
