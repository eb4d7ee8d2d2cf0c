/*
 * Turns a stored Y/N flag or a bool into a check-mark image for display, and an image or bool back
 * into a Y/N flag. Only "Y" and true map to the shared check-mark image; every other value shows
 * no image.
 */
using prironor.Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace prironor.Shared.Converters {

    public class CheckboxImageConverter : TypeConverter {

        private static readonly Image CheckMarkImg = Images.IconCheckmarkLight12;

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
            return (destinationType == typeof(Image));
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            if (destinationType != typeof(Image)) {
                return null;
            }
            // The match is exact and case-sensitive, so "y" or "Yes" gives null just as "N" does.
            if (value is string strVal) {
                switch (strVal.ToString()) {
                    case "Y":
                        return CheckMarkImg;
                    case "N":
                        return null;
                    default:
                        return null;
                }
            } else if (value is bool presentVal) {
                return presentVal ? CheckMarkImg : null;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
            return (sourceType == typeof(Image));
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
            if (value is Image image) {
                // This compares references, so only the very instance held in CheckMarkImg gives
                // "Y"; an equal-looking copy of the image gives "N".
                return image == CheckMarkImg ? "Y" : "N";
            } else if (value is bool boolVal) {
                return boolVal ? "Y" : "N";
            }

            return base.ConvertFrom(context, culture, value);
        }
    }
}
