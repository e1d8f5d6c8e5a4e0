// Replacement for the studio's MGAtlasLoader: a register of sprite sheets read from "width height" and "spriteName x y w h" lines.
using System.Collections.Generic;
using UnityEngine;

public class MGAtlasLoader {
	static Dictionary<string, List<string>> _sheets;
	static Dictionary<string, Material> _sheetMaterials;
	static Dictionary<string, MGSpriteData> _sprites;
	
	public MGAtlasLoader() {
		_sheets = new Dictionary<string, List<string>>();
		_sheetMaterials = new Dictionary<string, Material>();
		_sprites = new Dictionary<string, MGSpriteData>();
	}
	
	public static void loadSheet(string inPath, string inName, bool inUse2x, string inShaderName) {
		if (_sheets.ContainsKey(inPath + inName)) {
			return;
		}
		TextAsset sheetAsset = Resources.Load(inPath + inName, typeof(TextAsset)) as TextAsset;
		if (sheetAsset == null) {
			Debug.LogError("MGAtlasLoader > sheet not found : " + inPath + inName);
			return;
		}
		string[] lines = sheetAsset.text.Split('\n');
		string[] size = lines[0].Trim().Split(' ');
		List<string> spriteNames = new List<string>();
		for (int i = 1; i < lines.Length; i++) {
			string[] s = lines[i].Trim().Split(' ');
			if (s.Length == 5) {
				_sprites[s[0]] = new MGSpriteData(int.Parse(s[1]), int.Parse(s[2]), int.Parse(s[3]), int.Parse(s[4]), int.Parse(size[0]), int.Parse(size[1]));
				spriteNames.Add(s[0]);
			}
		}
		_sheets.Add(inPath + inName, spriteNames);
		
		if (inShaderName != string.Empty) {
			Material m = new Material(Shader.Find(inShaderName));
			m.name = inName;
			_sheetMaterials.Add(inPath + inName, m);
		}
	}
	
	public static void unloadSheet(string inPath, string inName, bool inUse2x) {
		if (!_sheets.ContainsKey(inPath + inName)) {
			return;
		}
		foreach (string spriteName in _sheets[inPath + inName]) {
			_sprites.Remove(spriteName);
		}
		_sheets.Remove(inPath + inName);
		_sheetMaterials.Remove(inPath + inName);
	}
	
	public static MGSpriteData getSpriteNamed(string inName) {
		if (_sprites.ContainsKey(inName)) {
			return _sprites[inName];
		}
		return null;
	}
}
