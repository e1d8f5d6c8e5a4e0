using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the example does, on a fresh save, with the scene's prefabs given by inScene.
public static class Game {
	public static OTTTDAssets Start(Action<OTTTDAssets> inScene = null) {
		// A fresh save for every test; PlayerPrefs lives in memory for the whole run.
		PlayerPrefs.DeleteAll();
		GameObject main = new GameObject("GE_Main");
		OTTTDAssets assets = main.AddComponent<OTTTDAssets>();
		// inScene runs before GE_Main is added, so the prefab lists are set before that component
		// exists.
		if (inScene != null) {
			inScene(assets);
		}
		main.AddComponent<GE_Main>();
		GE_GameData.clearListsAndDictionaries();
		// These are static and would otherwise carry over from an earlier test.
		GE_GameData.lastLevelLost = false;
		GE_GameData.lastLevelEndless = false;
		return assets;
	}
	
	public static Transform Prefab(string inName) {
		return new GameObject(inName).transform;
	}
	
	public static string Errors(Action inAction) {
		StringWriter errors = new StringWriter();
		TextWriter console = Console.Error;
		Console.SetError(errors);
		try {
			inAction();
		}
		finally {
			Console.SetError(console);
		}
		return errors.ToString();
	}
	
	// Writes each file's text (path, text, path, text, ...) into the output's Resources for the length of inAction, then puts back what was there.
	public static void WithResources(Action inAction, params string[] inFilesAndTexts) {
		string[] files = new string[inFilesAndTexts.Length];
		string[] originals = new string[inFilesAndTexts.Length];
		// The arguments are path and text pairs, so an odd count reads past the end at i + 1.
		for (int i = 0; i < inFilesAndTexts.Length; i += 2) {
			files[i] = Path.Combine(AppContext.BaseDirectory, "Resources", inFilesAndTexts[i]);
			originals[i] = File.Exists(files[i]) ? File.ReadAllText(files[i]) : null;
			Directory.CreateDirectory(Path.GetDirectoryName(files[i]));
			File.WriteAllText(files[i], inFilesAndTexts[i + 1]);
		}
		try {
			inAction();
		}
		finally {
			for (int i = 0; i < inFilesAndTexts.Length; i += 2) {
				if (originals[i] != null) {
					File.WriteAllText(files[i], originals[i]);
				}
				else {
					File.Delete(files[i]);
				}
			}
		}
	}
}
