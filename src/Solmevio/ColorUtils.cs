using System.Globalization;
using UnityEngine;

namespace Solmevio
{
	public static class ColorUtils
	{
		/// <summary>
		/// The same colour with another alpha.
		/// </summary>
		public static Color SetAlpha(this Color color, float alpha)
		{
			color.a = alpha;
			return color;
		}

		/// <summary>
		/// Reads "RRGGBB" or "RRGGBBAA", with or without a leading '#'. Anything else gives white, so
		/// a missing tint leaves the elements untinted.
		/// </summary>
		public static Color HexStringToColor(string hex)
		{
			if (string.IsNullOrEmpty(hex))
			{
				return Color.white;
			}
			hex = hex.Trim().TrimStart('#');
			uint rgba;
			if ((hex.Length != 6 && hex.Length != 8) || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out rgba))
			{
				return Color.white;
			}
			if (hex.Length == 6)
			{
				rgba = (rgba << 8) | 0xFF;
			}
			return new Color(((rgba >> 24) & 0xFF) / 255f, ((rgba >> 16) & 0xFF) / 255f, ((rgba >> 8) & 0xFF) / 255f, (rgba & 0xFF) / 255f);
		}
	}
}
