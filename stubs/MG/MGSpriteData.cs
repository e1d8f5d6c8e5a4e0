// Replacement for the studio's MGSpriteData: a sprite's size, its sheet's size and its UV corners.
using UnityEngine;

public class MGSpriteData {
	public int w;
	public int h;
	public int sw;
	public int sh;
	
	Vector2[] _uvs;
	
	public MGSpriteData(int inX, int inY, int inW, int inH, int inSheetWidth, int inSheetHeight) {
		w = inW;
		h = inH;
		sw = inSheetWidth;
		sh = inSheetHeight;
		
		float left = (float)inX / inSheetWidth;
		float right = (float)(inX + inW) / inSheetWidth;
		float top = 1f - (float)inY / inSheetHeight;
		float bottom = 1f - (float)(inY + inH) / inSheetHeight;
		_uvs = new Vector2[] { new Vector2(left, top), new Vector2(right, top), new Vector2(left, bottom), new Vector2(right, bottom) };
	}
	
	public Vector2[] getUVs(int inIndex) {
		return _uvs;
	}
}
