/*
 * Replaces the far lightmap textures of the scene and can put them back. The first change after
 * Start or Reset saves the current lightmaps. Each change then builds a new array from that saved
 * copy, so changes do not stack, and Reset restores it. DoChange replaces slots by position, while
 * DoReplaceChange swaps any slot whose texture name is found in originLightMaps for the lightMaps
 * entry at the same index.
 */
using UnityEngine;
using System.Collections.Generic;

public class LightMapSetting : MonoBehaviour
{
	public List<string> originLightMaps;
	public List<Texture2D> lightMaps;
	private LightmapData[] dataOrigin;
	private int doChangeCount;



	// Use this for initialization
	void Start()
	{
		doChangeCount = 0;
	}

	// Update is called once per frame
	void Update()
	{

	}

	public void DoChange(int fromIndex = 0)
	{
		if (doChangeCount == 0)
		{
			dataOrigin = LightmapSettings.lightmaps;
			doChangeCount++;
		}

		LightmapData[] res = new LightmapData[dataOrigin.Length];
		for (int i = 0; i < dataOrigin.Length; ++i)
		{
			LightmapData d = new LightmapData();
			// For example, fromIndex 2 with three lightMaps replaces slots 2, 3 and 4, and every
			// other slot keeps its saved texture.
			if (i >= fromIndex && i < fromIndex + lightMaps.Count)
			{
				d.lightmapFar = lightMaps[i - fromIndex];
			}
			else
			{
				d.lightmapFar = dataOrigin[i].lightmapFar;
			}
			res[i] = d;
		}
		LightmapSettings.lightmaps = res;
	}

	public  void DoReplaceChange()
	{
		if (doChangeCount == 0)
		{
			dataOrigin = LightmapSettings.lightmaps;
			doChangeCount++;
		}

		LightmapData[] res = new LightmapData[dataOrigin.Length];
		for (int i = 0; i < dataOrigin.Length; ++i)
		{
			LightmapData d = new LightmapData();
			string oriName = dataOrigin[i].lightmapFar.name;
			int matchIndex=originLightMaps.IndexOf(oriName);
			if (matchIndex >= 0)
			{
				d.lightmapFar = lightMaps[matchIndex];
			}
			else
			{
				d.lightmapFar = dataOrigin[i].lightmapFar;
			}
			res[i] = d;
		}
		LightmapSettings.lightmaps = res;

	}


	public void Reset()
	{
		doChangeCount = 0;
		if (dataOrigin != null)
		{
			LightmapSettings.lightmaps = dataOrigin;
		}
	}
}
