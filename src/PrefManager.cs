using UnityEngine;

/// <summary>
/// The names of the stored values; the values live in PlayerPrefs.
/// </summary>
public class PrefManager {

	public const string NumSessions = "NumSessions";
	public const string MagazineMoney = "MagazineMoney";
	public const string NoAD = "NoAD";
	// A format key: one score a level and stage, filled in by GetIntPref.
	public const string LevelStageScore = "LevelStageScore_{0}_{1}";

	public static bool HasPref (string key) {
		return PlayerPrefs.HasKey (key);
	}

	public static void SetPref (string key, int value) {
		PlayerPrefs.SetInt (key, value);
	}

	public static int GetIntPref (string key) {
		return PlayerPrefs.GetInt (key);
	}

	public static int GetIntPref (string key, int level, int stage) {
		return GetIntPref (string.Format (key, level, stage));
	}
}
