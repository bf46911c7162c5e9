/*
 * Turns named components on this object on or off by comparing a quality level with Threshold. On
 * enable, ComponentNames are resolved to components once and cached. Refresh then reads the level
 * from PlayerPrefs under the Resolution key, unless a non-negative type is passed in.
 */
using UnityEngine;
using System.Collections.Generic;

public class ComponentQuality : MonoBehaviour
{
	public string[] ComponentNames = new string[]
	{
		"FastBloom",
		"GlobalFog",
		"Glow11.Glow11",
	};

	public  enum  Quality
	{
		None,
		Low,
		Normal,
		High,
	}

	public Quality Threshold = Quality.High;

	public string Resolution = "resolution";
	List<MonoBehaviour> _components;

	void Start () {
	
	}

	void OnEnable()
	{
		GetComponents();
		Refresh();
	}

	void GetComponents()
	{
		if (ComponentNames.Length > 0 && _components == null)
		{
			_components = new List<MonoBehaviour>();

			foreach (var componentName in ComponentNames)
			{
				var component = GetComponent(componentName);
				if (component != null)
				{
					_components.Add((MonoBehaviour)component);
				}
			}
		}
	}

	public void Refresh(int type = -1)
	{
		if (type < 0)
		{
			type = PlayerPrefs.GetInt(Resolution);
		}
		// With None=0 up to High=3, a type of 2 and a Threshold of High gives false, so the
		// components are disabled.
		var e = type >= (int)Threshold;
		if (_components == null) return;
		foreach (var component in _components)
		{
			component.enabled = e;
		}
	}

	void Update () {
			
	}
}
