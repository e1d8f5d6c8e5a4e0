// Replacement for the studio's MGBitmapFontLoader: a register of bitmap font files by name.
using System.Collections.Generic;
using UnityEngine;

public class MGBitmapFontLoader {
	static Dictionary<string, TextAsset> _fonts;
	
	public MGBitmapFontLoader() {
		_fonts = new Dictionary<string, TextAsset>();
	}
	
	public static void loadSheet(string inPath, string inName) {
		TextAsset fontAsset = Resources.Load(inPath + inName, typeof(TextAsset)) as TextAsset;
		if (fontAsset == null) {
			Debug.LogError("MGBitmapFontLoader > font not found : " + inPath + inName);
			return;
		}
		_fonts[inName] = fontAsset;
	}
}
