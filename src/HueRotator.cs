using UnityEngine;

/// <summary>
/// Makes hue-shifted copies of textures, for recoloured variants of the same art.
/// </summary>
public static class HueRotator
{
	/// <summary>
	/// A new texture with every pixel's hue turned by _hueShift of the full circle (0.5 is half
	/// way round); saturation, value and alpha are kept. The source is left as it is.
	/// </summary>
	public static Texture2D ShiftTextureHue(Texture2D _source, float _hueShift)
	{
		if (_source == null)
		{
			return null;
		}

		Texture2D shifted = new Texture2D(_source.width, _source.height);
		shifted.filterMode = _source.filterMode;
		shifted.name = _source.name;

		Color[] pixels = _source.GetPixels();
		for (int i = 0; i < pixels.Length; i++)
		{
			pixels[i] = ShiftHue(pixels[i], _hueShift);
		}
		shifted.SetPixels(pixels);
		shifted.Apply();
		return shifted;
	}

	public static Color ShiftHue(Color _color, float _hueShift)
	{
		float max = Mathf.Max(_color.r, Mathf.Max(_color.g, _color.b));
		float min = Mathf.Min(_color.r, Mathf.Min(_color.g, _color.b));
		float delta = max - min;
		if (delta <= 0f)
		{
			// Greys have no hue to turn.
			return _color;
		}

		float hue;
		if (max == _color.r)
		{
			hue = (_color.g - _color.b) / delta;
		}
		else if (max == _color.g)
		{
			hue = 2f + (_color.b - _color.r) / delta;
		}
		else
		{
			hue = 4f + (_color.r - _color.g) / delta;
		}
		hue = hue / 6f + _hueShift;
		hue -= Mathf.Floor(hue);

		float saturation = delta / max;
		return FromHSV(hue, saturation, max, _color.a);
	}

	private static Color FromHSV(float _hue, float _saturation, float _value, float _alpha)
	{
		float sector = _hue * 6f;
		int index = Mathf.FloorToInt(sector) % 6;
		float fraction = sector - Mathf.Floor(sector);
		float p = _value * (1f - _saturation);
		float q = _value * (1f - _saturation * fraction);
		float t = _value * (1f - _saturation * (1f - fraction));

		switch (index)
		{
			case 0: return new Color(_value, t, p, _alpha);
			case 1: return new Color(q, _value, p, _alpha);
			case 2: return new Color(p, _value, t, _alpha);
			case 3: return new Color(p, q, _value, _alpha);
			case 4: return new Color(t, p, _value, _alpha);
			default: return new Color(_value, p, q, _alpha);
		}
	}
}
