// Replacement for the studio's MGLocalStorage: the current save slot's values and the global ones, kept in PlayerPrefs.
using UnityEngine;

public static class MGLocalStorage {
	static string _slotPrefix = "slot0_";
	
	public static int getInt(string inKey, int inDefault) {
		return PlayerPrefs.GetInt(_slotPrefix + inKey, inDefault);
	}
	public static void setInt(string inKey, int inValue) {
		PlayerPrefs.SetInt(_slotPrefix + inKey, inValue);
	}
	public static string getString(string inKey) {
		return PlayerPrefs.GetString(_slotPrefix + inKey, string.Empty);
	}
	public static void setString(string inKey, string inValue) {
		PlayerPrefs.SetString(_slotPrefix + inKey, inValue);
	}
	
	public static int getGlobalInt(string inKey, int inDefault) {
		return PlayerPrefs.GetInt(inKey, inDefault);
	}
	public static void setGlobalInt(string inKey, int inValue) {
		PlayerPrefs.SetInt(inKey, inValue);
	}
	public static float getGlobalFloat(string inKey, float inDefault) {
		return PlayerPrefs.GetFloat(inKey, inDefault);
	}
}
