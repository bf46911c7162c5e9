/*
 * Holds animation curves in two parallel lists, where the name at an index selects the curve at
 * the same index. GetValue samples a curve by name, and CloneFrom copies another instance's names
 * and curves, or clears this one when given null.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimationCurves : MonoBehaviour
{
	public List<string> aniNames  = new List<string>();
	public List<AnimationCurve> curves = new List<AnimationCurve>();
	
	void OnDestroy()
	{
		aniNames.Clear();
		aniNames = null;
		curves.Clear();
		curves = null;
	}

	void Clear()
	{
		aniNames.Clear();
		curves.Clear();
	}

	public void CloneFrom(AnimationCurves origin)
	{
		if (origin != null)
		{
			aniNames = new List<string>(origin.aniNames);
			curves = new List<AnimationCurve>();
			foreach (var o in origin.curves)
			{
				curves.Add(new AnimationCurve(o.keys));
			}
		}
		else
		{
			Clear();
		}
	}

	public float GetValue(string key, float time)
	{
		// A null or empty key, or a name not in aniNames, both yield 0, so a missing curve reads
		// as 0.
		if (string.IsNullOrEmpty(key)) return 0;
		int index = aniNames.IndexOf(key);
		if (index >= 0)
		{
			return curves[index].Evaluate(time);
		}
		return 0;
	}
}
