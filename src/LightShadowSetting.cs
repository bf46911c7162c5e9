/*
 * When DoChange is called, applies the stored shadow settings to the Light on the object named
 * LightName. If no object has that name, nothing changes.
 */
using UnityEngine;

public class LightShadowSetting : MonoBehaviour
{
	public string LightName;
	public LightShadows Shadows;
	public float ShadowStrength;
	public float ShadowBias;
	public float ShadowSoftness;
	public float ShadowSoftnessFade;

	void Start()
	{

	}

	void Update()
	{

	}

	public void DoChange()
	{
		GameObject go = GameObject.Find(LightName);
		if (go != null)
		{
			Light light = go.GetComponent<Light>();
			light.shadows = Shadows;
			light.shadowStrength = ShadowStrength;
			light.shadowBias = ShadowBias;
			light.shadowSoftness = ShadowSoftness;
			light.shadowSoftnessFade = ShadowSoftnessFade;
		}
	}
}
