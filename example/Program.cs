// The host's part: a scene of the scripts on the engine stand-in, frames, the game's calls, what each job changed.
using System;
using System.Linq;
using UnityEngine;

// Saved before any component is added, because AddComponent sends Awake and OnEnable at once.
PlayerPrefs.SetInt("resolution", 2);
var camera = new GameObject("Camera");
// The effects go on before ComponentQuality, so they already exist when it starts.
var bloom = camera.AddComponent<FastBloom>();
camera.AddComponent<GlobalFog>();
camera.AddComponent<Glow11.Glow11>();
var quality = camera.AddComponent<ComponentQuality>();
Console.Write("ComponentQuality: FastBloom enabled at saved 2 " + bloom.enabled);
quality.Refresh(3);
Console.WriteLine(", Refresh(3) " + bloom.enabled);

var sparks = new GameObject("Sparks");
// Kept inactive until QualityLevel is set, so that SetActive(true) sends OnEnable with High rather
// than the default.
sparks.SetActive(false);
sparks.AddComponent<FXQualityLevel>().QualityLevel = FXQualityLevel.Quality.High;
sparks.SetActive(true);
Console.Write("FXQualityLevel: High effect active at Low " + sparks.activeSelf);
// As the test shows with Normal, raising the game quality to the effect's level is meant to switch
// it back on.
FXQualityLevel.GameQuality = FXQualityLevel.Quality.High;
Console.WriteLine(", at High " + sparks.activeSelf);

var scene = new GameObject("Scene");
var fog = scene.AddComponent<FogSetting>();
fog.LinearFogEnd = 200;
fog.DoSet();
// Set after DoSet, so Copy reads back a value the component did not write itself.
RenderSettings.fogStartDistance = 10;
fog.Copy();
Console.WriteLine("FogSetting: DoSet fogEndDistance " + RenderSettings.fogEndDistance + ", Copy fogStartDistance " + fog.LinearFogStart);

// Set before LightMapSetting is added; these are the maps that Reset is expected to restore.
LightmapSettings.lightmaps = new[] { "day0", "day1", "day2" }.Select(n => new LightmapData { lightmapFar = new Texture2D { name = n } }).ToArray();
var lightMaps = scene.AddComponent<LightMapSetting>();
lightMaps.lightMaps = new[] { "night0", "night1" }.Select(n => new Texture2D { name = n }).ToList();
lightMaps.originLightMaps = new() { "day2" };
string Lightmaps() => string.Join(" ", LightmapSettings.lightmaps.Select(d => d.lightmapFar.name));
lightMaps.DoChange(1);
Console.Write("LightMapSetting: DoChange(1) " + Lightmaps());
lightMaps.DoReplaceChange();
Console.Write(", DoReplaceChange " + Lightmaps());
lightMaps.Reset();
Console.WriteLine(", Reset " + Lightmaps());

var light = new GameObject("Sun").AddComponent<Light>();
var shadows = scene.AddComponent<LightShadowSetting>();
// Must equal the GameObject's name. Only that light changes.
shadows.LightName = "Sun";
shadows.Shadows = LightShadows.Soft;
shadows.DoChange();
Console.WriteLine("LightShadowSetting: Sun shadows " + light.shadows);

var refs = scene.AddComponent<RefSetting>();
refs.RefLabs = new() { "sun" };
refs.Refs = new() { light.transform };
// GetRef pairs labels and transforms by position. An unknown label gives null.
Console.WriteLine("RefSetting: GetRef(sun) " + refs.GetRef("sun").gameObject.name + ", GetRef(moon) null " + (refs.GetRef("moon") == null));

var dial = new GameObject("Dial").transform;
var needle = new GameObject("Needle").AddComponent<RelativeRot>();
needle.RelativeTo = dial;
needle.RelativePercent = 0.5F;
var water = new GameObject("Water").AddComponent<Renderer>();
water.materials = new[] { new Material() };
var scroller = water.gameObject.AddComponent<UVScroller>();
scroller.TexName = "_MainTex";
scroller.Speed = new Vector2(0.75F, 0.5F);
// Before each frame the dial turns to 0, 30, 60 and 90 degrees. Following the test's rule, the
// needle ends at 0.5 × (90 − 0) = 45.
for (int frame = 0; frame < 4; ++frame)
{
	dial.localEulerAngles = new Vector3(0, 30 * frame, 0);
	Engine.RunFrame(0.5F);
}
Console.WriteLine("RelativeRot: Dial y " + dial.localEulerAngles.y + ", Needle y " + needle.transform.localEulerAngles.y);
// On x, 4 frames × 0.5 s × 0.75 = 1.5, which wraps at one to 0.5.
var offset = water.material.GetTextureOffset("_MainTex");
Console.WriteLine("UVScroller: offset after 4 frames " + offset.x + ", " + offset.y);

var sector = new GameObject("Sector").AddComponent<SetSector>();
var part = new GameObject("Part").AddComponent<Renderer>();
part.transform.parent = sector.transform;
part.materials = new[] { new Material() };
sector.SetAngle(90);
// Half of 90 degrees in radians, π/4, about 0.785.
Console.WriteLine("SetSector: SetAngle(90) _Angle " + part.material.GetFloat("_Angle"));

var curves = scene.AddComponent<AnimationCurves>();
curves.aniNames.Add("fade");
curves.curves.Add(new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 2)));
var copy = new GameObject("Copy").AddComponent<AnimationCurves>();
copy.CloneFrom(curves);
// Destroy sends OnDestroy to every component of Scene, curves included. The copy lives on another
// object, so it still returns 1.
GameObject.Destroy(scene);
Console.WriteLine("AnimationCurves: clone GetValue(fade, 0.5) " + copy.GetValue("fade", 0.5F) + ", destroyed original released " + (curves.aniNames == null));
