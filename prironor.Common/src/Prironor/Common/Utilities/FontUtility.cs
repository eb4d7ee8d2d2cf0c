/*
 * Measures how large a string renders in a given font using GDI+ on a cached 1x1 bitmap. The
 * result is divided by the DPI scale (DpiX/96, DpiY/96) to give sizes in 96-DPI units. For
 * example, 120 pixels measured at 144 DPI becomes 80.
 */
using System;
using System.Drawing;
using System.Windows;

namespace Prironor.Common.Utilities
{
    public class FontUtility
    {
        static Bitmap _bitmap;
        static Graphics _graphics;
        public static SizeF GetTextSize(String fontName, int fontSize, String text)
        {
            if (_bitmap == null)
            {
                _bitmap = new Bitmap(1, 1);
            }
            if (_graphics == null)
            {
                _graphics = Graphics.FromImage(_bitmap);
            }

            SizeF originalSize = _graphics.MeasureString(text, new Font(fontName, fontSize));
            return new SizeF(originalSize.Width / (_graphics.DpiX / 96), originalSize.Height / (_graphics.DpiY / 96));
        }
    }
}
