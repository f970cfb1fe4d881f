using System.Globalization;
using System.Numerics;
using UnityEngine;

/// <summary>
/// Saves and loads the game's values as plain strings, and turns the numbers the scripts hold in
/// memory (score, beacons, prices, counters) into their held form and back.
/// </summary>
public class SV {

	public static void SaveString(string key, string value) {
		PlayerPrefs.SetString(key, value);
	}

	/// <summary>string.Empty when nothing is stored under the key.</summary>
	public static string LoadString(string key) {
		return PlayerPrefs.GetString(key, string.Empty);
	}

	/// <summary>0 when nothing, or nothing numeric, is stored under the key.</summary>
	public static int LoadInt(string key) {
		int value;
		int.TryParse(LoadString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
		return value;
	}

	public static float LoadFloat(string key) {
		float value;
		float.TryParse(LoadString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
		return value;
	}

	/// <summary>
	/// The held form is the value's bits rotated, so 0 stays 0 and DeCode gives every value back.
	/// </summary>
	public static int InCode(int value) {
		return (int)BitOperations.RotateLeft((uint)value, 11);
	}

	public static int DeCode(int value) {
		return (int)BitOperations.RotateRight((uint)value, 11);
	}
}
