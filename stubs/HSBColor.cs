// Stand-in for HSBColor (Unify Community wiki): real HSB/RGB conversion.
using System;
using UnityEngine;

[Serializable]
public struct HSBColor {
	public float h, s, b, a;
	public HSBColor(float h, float s, float b, float a) { this.h = h; this.s = s; this.b = b; this.a = a; }
	public static HSBColor FromColor(Color c) {
		float max = Math.Max(c.r, Math.Max(c.g, c.b)), d = max - Math.Min(c.r, Math.Min(c.g, c.b)), h = 0f;
		if (d > 0f) h = ((max == c.r ? (c.g - c.b) / d : max == c.g ? 2f + (c.b - c.r) / d : 4f + (c.r - c.g) / d) / 6f + 1f) % 1f;
		return new HSBColor(h, max > 0f ? d / max : 0f, max, c.a);
	}
	public Color ToColor() {
		float v = Mathf.Clamp01(b), sat = Mathf.Clamp01(s), h6 = (h - (float)Math.Floor(h)) * 6f;
		float C(float n) { float k = (n + h6) % 6f; return v - v * sat * Math.Max(0f, Math.Min(k, Math.Min(4f - k, 1f))); }
		return new Color(C(5f), C(3f), C(1f), a);
	}
}
