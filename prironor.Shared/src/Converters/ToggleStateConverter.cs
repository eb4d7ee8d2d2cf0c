/*
 * Translates between stored Y/N flags or bools and the three-state Telerik ToggleState used by
 * toggle controls. "Y" and true map to On, "N" and false map to Off, and any other string maps to
 * Indeterminate. Going back, Off gives "N", On gives "Y" and any other state gives "M". A round
 * trip keeps the third state: "M" becomes Indeterminate and returns as "M".
 */
using Telerik.WinControls.Enumerations;
using System;
using System.ComponentModel;
using System.Globalization;

namespace prironor.Shared.Converters {

    public class ToggleStateConverter : TypeConverter {

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
            return (destinationType == typeof(ToggleState) || destinationType == typeof(bool));
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            if (destinationType == typeof(ToggleState)) {
                if (value is string strValue) {
                    switch (strValue.ToString()) {
                        case "Y":
                            return ToggleState.On;
                        case "N":
                            return ToggleState.Off;
                        default:
                            return ToggleState.Indeterminate;
                    }
                } else if (value is bool presentVal) {
                    if (presentVal) {
                        return ToggleState.On;
                    } else {
                        return ToggleState.Off;
                    }
                }
            }
            // Other destination types, and values that are neither strings nor bools, are left to
            // the base TypeConverter.
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
            return (sourceType == typeof(ToggleState) || sourceType == typeof(bool));
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
            if (value is ToggleState) {
                ToggleState ts = (ToggleState)value;
                switch (ts) {
                    case ToggleState.Off:
                        return "N";

                    case ToggleState.On:
                        return "Y";
                }
                // Reached for Indeterminate or any other ToggleState value.
                return "M";
            } else if (value is bool) {
                bool presentVal = (bool)value;
                if (presentVal) {
                    return "Y";
                } else {
                    return "N";
                }
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
