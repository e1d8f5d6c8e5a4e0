// Stand-in for Unity's PlayerPrefs (kept in memory) and Debug (written to the console).
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class PlayerPrefs {
		static Dictionary<string, object> _prefs = new Dictionary<string, object>();
		
		static T get<T>(string inKey, T inDefault) {
			if (_prefs.ContainsKey(inKey) && _prefs[inKey] is T) {
				return (T)_prefs[inKey];
			}
			return inDefault;
		}
		
		public static string GetString(string inKey, string inDefault = "") {
			return get(inKey, inDefault);
		}
		public static void SetString(string inKey, string inValue) {
			_prefs[inKey] = inValue;
		}
		public static int GetInt(string inKey, int inDefault = 0) {
			return get(inKey, inDefault);
		}
		public static void SetInt(string inKey, int inValue) {
			_prefs[inKey] = inValue;
		}
		public static float GetFloat(string inKey, float inDefault = 0f) {
			return get(inKey, inDefault);
		}
		public static void SetFloat(string inKey, float inValue) {
			_prefs[inKey] = inValue;
		}
		public static void DeleteAll() {
			_prefs.Clear();
		}
	}
	
	public static class Debug {
		public static void Log(object inMessage) {
			Console.WriteLine(inMessage);
		}
		public static void LogWarning(object inMessage) {
			Console.WriteLine("Warning: " + inMessage);
		}
		/// <summary>
		/// Unity sends errors to its own log, but here they go to standard error with an "Error: "
		/// prefix, which lets the tests capture them.
		/// </summary>
		public static void LogError(object inMessage) {
			Console.Error.WriteLine("Error: " + inMessage);
		}
	}
}
