/*
 * Looks up a Transform by label using two parallel lists, stopping at the shorter list and
 * returning the first match or null.
 */
using UnityEngine;
using System.Collections.Generic;

public class RefSetting : MonoBehaviour
{
	public List<string> RefLabs;
	public List<Transform> Refs;

	void Start()
	{

	}

	void Update()
	{

	}

	public Transform GetRef(string lab)
	{
		for (int i = 0; i < RefLabs.Count && i < Refs.Count; ++i)
		{
			if (RefLabs[i].Equals(lab))
			{
				return Refs[i];
			}
		}
		return null;
	}
}
