/*
 * Stores a snapshot of the scene's fog and ambient light settings. DoSet writes the stored values
 * into RenderSettings, and Copy reads the current RenderSettings back into the fields, so calling
 * Copy and then DoSet later restores that state.
 */
using UnityEngine;

public class FogSetting : MonoBehaviour
{
	public bool Fog;
	public Color FogColor;
	public FogMode FogMode;
	public float FogDensity;
	public float LinearFogStart;
	public float LinearFogEnd;
	public Color AmbientLight;

	public void DoSet()
	{
		RenderSettings.fog = Fog;
		RenderSettings.fogColor = FogColor;
		RenderSettings.fogMode = FogMode;
		RenderSettings.fogDensity = FogDensity;
		RenderSettings.fogStartDistance = LinearFogStart;
		RenderSettings.fogEndDistance = LinearFogEnd;
		RenderSettings.ambientLight = AmbientLight;
	}

	public void Copy()
	{
		Fog = RenderSettings.fog;
		FogColor = RenderSettings.fogColor;
		FogMode = RenderSettings.fogMode;
		FogDensity = RenderSettings.fogDensity;
		LinearFogStart = RenderSettings.fogStartDistance;
		LinearFogEnd = RenderSettings.fogEndDistance;
		AmbientLight = RenderSettings.ambientLight;
	}
}
