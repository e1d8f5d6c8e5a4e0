// Replacement for the studio's MGSoundManager: loads the clips of a Resources folder and keeps them by path.
using System.Collections.Generic;
using UnityEngine;

public class MGSoundManager {
	static MGSoundManager _instance;
	
	Dictionary<string, AudioClip> _clips = new Dictionary<string, AudioClip>();
	
	public static MGSoundManager instance {
		get {
			if (_instance == null) {
				_instance = new MGSoundManager();
			}
			return _instance;
		}
	}
	
	public List<string> loadSoundsInFolder(string inFolder) {
		List<string> paths = new List<string>();
		foreach (Object clip in Resources.LoadAll(inFolder, typeof(AudioClip))) {
			string path = inFolder + "/" + clip.name;
			_clips[path] = clip as AudioClip;
			paths.Add(path);
		}
		return paths;
	}
}
