/*
 * Builds an opaque Color from 0–255 channels; for example 255,128,0 gives 1, 0.502, 0.
 */
using UnityEngine;

public static class TextColortUtil {

	public static Color ConvertColor(int r, int g, int b)
    {
        return new Color(r / 255f, g / 255f, b / 255f);
    }
}
