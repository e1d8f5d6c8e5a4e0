// Stand-in for Unity's assets (Material, Shader, Texture, AudioClip, TextAsset) and Resources, read from the Resources folder beside the program.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public class Shader : Object {
		/// <summary>
		/// Any non-empty name gives a Shader here; Unity returns null for an unknown shader.
		/// </summary>
		public static Shader Find(string inName) {
			if (string.IsNullOrEmpty(inName)) {
				return null;
			}
			Shader shader = new Shader();
			shader.name = inName;
			return shader;
		}
	}
	
	public class Texture : Object {
	}
	
	public class Texture2D : Texture {
	}
	
	public class AudioClip : Object {
	}
	
	public class Material : Object {
		public Shader shader;
		public Texture mainTexture;
		
		public Material(string inName) {
			name = inName;
		}
		
		public Material(Shader inShader) {
			shader = inShader;
		}
		
		public void SetTexture(string inName, Texture inTexture) {
			if (inName == "_MainTex") {
				mainTexture = inTexture;
			}
		}
	}
	
	public class TextAsset : Object {
		public string text;
		
		public override string ToString() {
			return text;
		}
	}
	
	public static class Resources {
		static string folder(string inPath) {
			return Path.Combine(AppContext.BaseDirectory, "Resources", inPath);
		}
		
		/// <summary>
		/// Ignores inType and returns the first matching file as a TextAsset; Unity loads the asset
		/// as the requested type.
		/// </summary>
		public static Object Load(string inPath, Type inType) {
			string dir = Path.GetDirectoryName(folder(inPath));
			if (!Directory.Exists(dir)) {
				return null;
			}
			foreach (string file in Directory.GetFiles(dir, Path.GetFileName(inPath) + ".*")) {
				TextAsset asset = new TextAsset();
				asset.name = Path.GetFileName(inPath);
				asset.text = File.ReadAllText(file);
				return asset;
			}
			return null;
		}
		
		public static Object[] LoadAll(string inPath, Type inType) {
			List<Object> clips = new List<Object>();
			if (Directory.Exists(folder(inPath))) {
				foreach (string file in Directory.GetFiles(folder(inPath))) {
					AudioClip clip = new AudioClip();
					clip.name = Path.GetFileNameWithoutExtension(file);
					clips.Add(clip);
				}
			}
			return clips.ToArray();
		}
	}
}
