// Stand-in for Unity's Random, Mathf, Color and Vector2.
namespace UnityEngine {
	public static class Random {
		static System.Random _random = new System.Random();
		
		/// <summary>
		/// Returns 0 up to but not including 1, whereas Unity's Random.value can also return 1.
		/// </summary>
		public static float value {
			get { return (float)_random.NextDouble(); }
		}
		
		public static int Range(int inMin, int inMax) {
			return _random.Next(inMin, inMax);
		}
	}
	
	public static class Mathf {
		public static int Clamp(int inValue, int inMin, int inMax) {
			return System.Math.Min(System.Math.Max(inValue, inMin), inMax);
		}
	}
	
	public struct Color {
		public float r, g, b, a;
		
		public Color(float inR, float inG, float inB, float inA) {
			r = inR;
			g = inG;
			b = inB;
			a = inA;
		}
	}
	
	public struct Vector2 {
		public float x, y;
		
		public Vector2(float inX, float inY) {
			x = inX;
			y = inY;
		}
	}
}
