/*
 * Shows or hides a game object by comparing its QualityLevel with the static GameQuality that all
 * instances share. Enabled instances register in a static list. Setting GameQuality to a new value
 * refreshes each of them, activating objects at or below that level and deactivating the rest.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FXQualityLevel : MonoBehaviour
{
	public Quality QualityLevel;

	private static Quality _lastGameQuality = Quality.Low;

	public static Quality GameQuality
	{
		get { return _lastGameQuality; }
		set
		{
			if (_lastGameQuality != value)
			{
				_lastGameQuality = value;
				OnQualityLevelChanged();
			}
		}
	}

	private void OnEnable()
	{
		if (QualityLevel > GameQuality)
		{
			gameObject.SetActive(false);
		}

		// An object that is hidden here stays registered, so raising GameQuality later can
		// activate it again.
		if (!_qualityLevels.Contains(this))
			_qualityLevels.Add(this);
	}

	private void OnDestroy()
	{
		_qualityLevels.Remove(this);
	}

	public void Refresh()
	{
		if (QualityLevel <= GameQuality && !gameObject.activeSelf)
		{
			gameObject.SetActive(true);
		}

		if (QualityLevel > GameQuality && gameObject.activeSelf)
		{
			gameObject.SetActive(false);
		}
	}

	private static List<FXQualityLevel> _qualityLevels = new List<FXQualityLevel>();

	private static void OnQualityLevelChanged()
	{
		foreach (var qualityLevel in _qualityLevels)
		{
			qualityLevel.Refresh();
		}
	}

	public enum Quality
	{
		Low = 0,
		Normal = 1,
		High = 2
	}
}
