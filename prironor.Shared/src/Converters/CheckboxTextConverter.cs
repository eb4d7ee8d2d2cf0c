/*
 * Turns a Y/N flag or a bool into the display words Yes or No. ConvertTo gives an empty string for
 * an unknown string, while ConvertFrom maps any string other than "Y" to No, so "" gives "" one
 * way and "No" the other.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace prironor.Shared.Converters {

    public class CheckboxTextConverter : TypeConverter {

        private const string CheckboxYes = "Yes";
        private const string CheckboxNo = "No";

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
            return destinationType == typeof(string);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            if (destinationType != typeof(string)) {
                return null;
            }
            if (value is string strValue) {
                switch (strValue.ToString()) {
                    case "Y":
                        return CheckboxYes;
                    case "N":
                        return CheckboxNo;
                    default:
                        return string.Empty;
                }
            } else if (value is bool presentVal) {
                return presentVal ? CheckboxYes : CheckboxNo;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
            return (sourceType == typeof(string));
        }

        /// <summary>
        /// The result is the display word, not a Y/N flag.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
            if (value is string) {
                return value.ToString() == "Y" ? CheckboxYes : CheckboxNo;
            } else if (value is bool presentVal) {
                return presentVal ? CheckboxYes : CheckboxNo;
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
