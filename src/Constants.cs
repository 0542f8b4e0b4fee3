using UnityEngine;

/// <summary>
/// Saved settings: sound and music are on until switched off.
/// </summary>
public class Constants {

	public static bool isSoundOn() {
		return PlayerPrefs.GetInt("sound", 1) == 1;
	}

	public static bool isMusicOn() {
		return PlayerPrefs.GetInt("music", 1) == 1;
	}
}
