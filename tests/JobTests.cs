using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using FX = FXQualityLevel;

// The engine's state is static: one test at a time, each on objects of its own.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	/// <summary>
	/// Goes through AddComponent, so the script's Awake and OnEnable have already run before the
	/// caller assigns any field.
	/// </summary>
	static T Attach<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	[Fact]
	public void AnimationCurvesCloneIsIndependentAndDestroyReleases()
	{
		var origin = Attach<AnimationCurves>("Curves");
		origin.aniNames.Add("fade");
		origin.curves.Add(new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 2)));
		var copy = Attach<AnimationCurves>("Copy");
		copy.CloneFrom(origin);
		// Changes the origin after cloning. The copy still gives 1, halfway from 0 to 2, so
		// CloneFrom must have copied the keyframes rather than shared the curve.
		origin.curves[0].keys[1].value = 4;
		Assert.Equal(1, copy.GetValue("fade", 0.5F));
		// An empty name and an unknown name are both expected to give 0.
		Assert.Equal(0, copy.GetValue("", 1) + copy.GetValue("glow", 1));
		copy.CloneFrom(null);
		Assert.Empty(copy.curves);
		// Destroy sends OnDestroy first, and that is expected to null the lists.
		GameObject.Destroy(origin.gameObject);
		Assert.Null(origin.aniNames);
	}

	[Fact]
	public void ComponentQualityEnablesEffectsFromThreshold()
	{
		// The saved level 2 lies below the effect's threshold, so Glow11 starts disabled.
		// Refresh(3) reaches the threshold and enables it.
		PlayerPrefs.SetInt("resolution", 2);
		// The effect is added before ComponentQuality, so it is already on the object when
		// ComponentQuality's Awake and OnEnable run.
		var glow = Attach<Glow11.Glow11>("Camera");
		glow.gameObject.AddComponent<ComponentQuality>();
		Assert.False(glow.enabled);
		glow.GetComponent<ComponentQuality>().Refresh(3);
		Assert.True(glow.enabled);
	}

	[Fact]
	public void FXQualityLevelFollowsGameQualityUntilDestroyed()
	{
		// GameQuality is static, so it is reset here; an earlier test may have left it at any
		// level.
		FX.GameQuality = FX.Quality.Low;
		var fx = new GameObject("Sparks");
		// Inactive while adding, so no OnEnable is sent until QualityLevel is set. SetActive(true)
		// then sends it.
		fx.SetActive(false);
		fx.AddComponent<FX>().QualityLevel = FX.Quality.Normal;
		fx.SetActive(true);
		// The requested Normal is above the game's Low, so the object is expected to have switched
		// itself off again.
		Assert.False(fx.activeSelf);
		FX.GameQuality = FX.Quality.Normal;
		Assert.True(fx.activeSelf);
		FX.GameQuality = FX.Quality.Low;
		Assert.False(fx.activeSelf);
		// After Destroy, raising the quality must no longer reactivate the object.
		GameObject.Destroy(fx);
		FX.GameQuality = FX.Quality.High;
		Assert.False(fx.activeSelf);
	}

	[Fact]
	public void FogSettingSetsAndCopiesRenderSettings()
	{
		var fog = Attach<FogSetting>("Fog");
		fog.LinearFogEnd = 200;
		fog.DoSet();
		RenderSettings.fogStartDistance = 10;
		fog.Copy();
		Assert.Equal((200F, 10F), (RenderSettings.fogEndDistance, fog.LinearFogStart));
	}

	[Fact]
	public void LightMapSettingReplacesByNameOrFromIndexAndResets()
	{
		// Set before the component is added; Reset is expected to return to these three.
		LightmapSettings.lightmaps = new[] { "a", "b", "c" }.Select(n => new LightmapData { lightmapFar = new Texture2D { name = n } }).ToArray();
		var setting = Attach<LightMapSetting>("LightMaps");
		setting.lightMaps = new[] { "x", "y" }.Select(n => new Texture2D { name = n }).ToList();
		setting.originLightMaps = new List<string> { "a", "c" };
		string Lightmaps() => string.Concat(LightmapSettings.lightmaps.Select(d => d.lightmapFar.name));
		// Entries named in originLightMaps are replaced in order: a becomes x and c becomes y,
		// giving xby. DoChange(1) then gives axy, so it starts again from a and writes x and y
		// from index 1 on.
		setting.DoReplaceChange();
		Assert.Equal("xby", Lightmaps());
		setting.DoChange(1);
		Assert.Equal("axy", Lightmaps());
		setting.Reset();
		Assert.Equal("abc", Lightmaps());
	}

	[Fact]
	public void LightShadowSettingSetsOnlyTheNamedLight()
	{
		var light = Attach<Light>("Sun");
		var setting = Attach<LightShadowSetting>("Shadows");
		setting.Shadows = LightShadows.Soft;
		// No object is named Moon, so the Sun light must stay unchanged.
		setting.LightName = "Moon";
		setting.DoChange();
		Assert.Equal(LightShadows.None, light.shadows);
		setting.LightName = "Sun";
		setting.DoChange();
		Assert.Equal(LightShadows.Soft, light.shadows);
	}

	[Fact]
	public void RefSettingGivesTransformByLabel()
	{
		var refs = Attach<RefSetting>("Refs");
		// Labels and transforms pair up by position in the two lists.
		refs.RefLabs = new List<string> { "self" };
		refs.Refs = new List<Transform> { refs.transform };
		Assert.Same(refs.transform, refs.GetRef("self"));
		Assert.Null(refs.GetRef("moon"));
	}

	[Fact]
	public void RelativeRotFollowsPartOfTargetTurn()
	{
		var target = new GameObject("Dial").transform;
		target.localEulerAngles = new Vector3(0, 10, 0);
		var rot = Attach<RelativeRot>("Needle");
		rot.transform.localEulerAngles = new Vector3(5, 0, 0);
		rot.RelativeTo = target;
		rot.RelativePercent = 0.5F;
		// The first frame sees the dial at 10. After it turns to 70, the needle gains (70 − 10) ×
		// 0.5 = 30 on y and keeps its own x of 5.
		Engine.RunFrame(0.1F);
		target.localEulerAngles = new Vector3(0, 70, 0);
		Engine.RunFrame(0.1F);
		Assert.Equal(new Vector3(5, 30, 0), rot.transform.localEulerAngles);
	}

	[Fact]
	public void SetSectorSetsHalfAngleOnChildRenderers()
	{
		var sector = Attach<SetSector>("Sector");
		var part = Attach<Renderer>("Part");
		// The parent link is what lets GetComponentsInChildren reach the part.
		part.transform.parent = sector.transform;
		part.materials = new[] { new Material() };
		sector.SetAngle(90);
		// Half of the 90-degree angle, converted to radians.
		Assert.Equal(Mathf.Deg2Rad * 45, part.material.GetFloat("_Angle"));
	}

	[Fact]
	public void UVScrollerMovesOffsetWrappingAtOneOnlyWhereTheMaterialIs()
	{
		var water = Attach<Renderer>("Water");
		water.materials = new[] { new Material() };
		var scroller = water.gameObject.AddComponent<UVScroller>();
		scroller.Speed = new Vector2(0.25F, 0.5F);
		scroller.TexName = "_MainTex";
		// This scroller targets material 1, which does not exist; only material 0 is expected to
		// move.
		water.gameObject.AddComponent<UVScroller>().TargetMaterialIndex = 1;
		// Over 11 frames of 0.5 s the offset moves x 0.25 × 5.5 = 1.375 and y 0.5 × 5.5 = 2.75.
		// Wrapping at one leaves 0.375 and 0.75.
		for (int i = 0; i < 11; ++i) Engine.RunFrame(0.5F);
		// Destroy also removes the object from GameObject.all, so later tests' frames stop
		// scrolling it.
		GameObject.Destroy(water.gameObject);
		Assert.Equal(new Vector2(0.375F, 0.75F), water.material.GetTextureOffset("_MainTex"));
	}
}
