/*
 * Each frame, sets this object's local Euler angles to their Start value plus RelativePercent
 * times how far RelativeTo has turned since Start. At 0.5, a 40-degree turn gives 20.
 */
using UnityEngine;

public class RelativeRot : MonoBehaviour
{
	public Transform RelativeTo;
	public float RelativePercent;
	private Vector3 SelfOriginRot;
	private Vector3 TargetOriginRot;

	void Start()
	{
		SelfOriginRot = transform.localEulerAngles;
		TargetOriginRot = RelativeTo.localEulerAngles;

	}

	void Update()
	{
		if (RelativeTo)
		{
			transform.localEulerAngles = SelfOriginRot + RelativePercent * (RelativeTo.localEulerAngles - TargetOriginRot);
		}

	}
}
