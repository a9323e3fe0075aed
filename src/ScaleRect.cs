using UnityEngine;

/// <summary>
/// Layout rects for the GUI. The scripts mix these with new Rect(...) under one GUI.matrix, so the
/// rect stays in the GUI's current space and gets no second scaling.
/// </summary>
public class ScaleRect {

	public static Rect scaledRect(float x, float y, float w, float h)
	{
		return new Rect(x, y, w, h);
	}
}
