/*
 * Converts colors to and from strings for saving. A color equal to the default saves as null, a
 * known color saves by name, and any other color saves as HTML hex. On restore, null maps back to
 * the default.
 */
using System.Drawing;
using System.Runtime.CompilerServices;


namespace prironor.Shared.Helpers;

public static class ColorHelper
{
	#region Methods

	public static Color HtmlHexToColor(string html)
	{
		return System.Drawing.ColorTranslator.FromHtml(html);
	}

	public static string ColorToHtmlHex(Color color)
	{
		// Rebuilding the color from its ARGB value drops its named identity, so ToHtml writes the
		// #RRGGBB form rather than a color name.
		var opaqueColor = Color.FromArgb(color.ToArgb());
		
		return System.Drawing.ColorTranslator.ToHtml(opaqueColor);
	}

	public static string GetSaveColorString(Color selectedColor, Color defaultColor)
	{
		if (selectedColor != defaultColor)
		{
			if (selectedColor.IsKnownColor)
			{
				return selectedColor.Name;
			}

			return ColorToHtmlHex(selectedColor);
		}

		return null;
	}

	public static Color RestoreColorFromSavedString(string colorString, Color defaultColor)
	{
		var color = colorString == null ? defaultColor : HtmlHexToColor(colorString);

		if (color.IsKnownColor)
		{
			var knownColor = color.ToKnownColor();

			color = Color.FromKnownColor(knownColor);
		}

		return color;
	}

	#endregion
}
