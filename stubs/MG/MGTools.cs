// Replacement for the studio's MGTools: the string and list helpers the scripts call.
using System.Collections.Generic;

public static class MGTools {
	public static string ToSpaceSeparatedStringFromCamelCase(string inText) {
		string spaced = string.Empty;
		for (int i = 0; i < inText.Length; i++) {
			char c = (i == 0) ? char.ToUpper(inText[i]) : inText[i];
			if (char.IsUpper(c)) {
				spaced += " ";
			}
			spaced += c;
		}
		return spaced;
	}
	
	public static T getRandomElementFromList<T>(List<T> inList) {
		return inList[UnityEngine.Random.Range(0, inList.Count)];
	}
}
