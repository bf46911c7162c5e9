/*
 * Sets a shader angle on every renderer material under this object. Init collects the materials on
 * the first SetAngle call. Each call passes half the angle in radians, so 90 degrees becomes about
 * 0.785.
 */
using UnityEngine;
using System.Collections.Generic;

public class SetSector : MonoBehaviour
{
	private const float scaleRate = 4.0F;
	private List<Material> subMats;

	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{

	}

	void Init()
	{
		if (subMats == null)
		{
			subMats = new List<Material>();
			Renderer[] Rs = transform.GetComponentsInChildren<Renderer>();
			foreach (var r in Rs)
			{
				subMats.Add(r.material);
			}
		}
	}

	public void SetAngle(float angle)
	{
		Init();
		foreach (var m in subMats)
		{
			m.SetFloat("_Angle", Mathf.Deg2Rad * angle / 2.0F);
		}
	}
}
