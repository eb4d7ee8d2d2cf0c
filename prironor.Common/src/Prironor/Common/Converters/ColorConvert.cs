/*
 * Picks a display brush for a bound value according to the mode string given as the converter
 * parameter. The modes are "color", "cptp", "entruststatus", "Status" and "price", each of which
 * maps the value to a colour resource key. The "position" mode yields an alignment word instead of
 * a brush. Colours come from ResourceUtility lookups: most are wrapped in a new SolidColorBrush,
 * while a few cases return the "FontBrush" brush resource as it is. A blank input, an unknown mode
 * or any thrown exception ends in the string held by colorStr, which is empty unless a key was
 * already assigned.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace Prironor.Common.Converters
{

    /// <summary>
    /// 涨跌颜色
    /// </summary>
    public class ColorConvert : IValueConverter
    {
       
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Doubles as the fallback result, so a mode that does not return early hands back this
            // string rather than a brush.
            string colorStr = string.Empty;

            if (value == null)
                return colorStr;

            // A blank or whitespace-only value or parameter returns the empty string before any
            // mode is tried.
            if (value == null || parameter == null || string.IsNullOrWhiteSpace(value.ToString())
                || string.IsNullOrWhiteSpace(parameter.ToString()))
                return colorStr;
            try
            {

                // A failed parse leaves valueNo at 0, so a value such as "abc" counts as 0 in the
                // "color", "position" and "Status" modes.
                int valueNo = 0;
                int.TryParse(value.ToString(), out valueNo);

                // Parameter matching uses exact, case-sensitive string equality, so "Color"
                // matches none of these branches.
                if (parameter.ToString() == "color")
                {
                    // Only 2 gives green, and every other number, including 0 from a failed parse,
                    // gives red.
                    if (valueNo == 1)
                    {
                        colorStr = "RedColor";
                        return new SolidColorBrush(Common.Utilities.ResourceUtility.LoadResource<Color>(colorStr));
                    }
                    else if (valueNo == 2)
                    {
                        colorStr = "GreenColor";
                        return new SolidColorBrush(Common.Utilities.ResourceUtility.LoadResource<Color>(colorStr));
                    }
                    colorStr = "RedColor";
                    return new SolidColorBrush(Common.Utilities.ResourceUtility.LoadResource<Color>(colorStr));
                }

                else if (parameter.ToString() == "cptp")
                {
                    string valueStr = value.ToString();
                    // The call side is tested before the put side, so a text containing both "C"
                    // and "P" is coloured red, and text with neither marker is red as well.
                    if (valueStr.Contains("购") || valueStr.Contains("C"))
                    {
                        return new SolidColorBrush(Common.Utilities.ResourceUtility.LoadResource<Color>("RedColor"));
                    }
                    else if (valueStr.Contains("沽") || valueStr.Contains("P"))
                    {

                        return new SolidColorBrush(Common.Utilities.ResourceUtility.LoadResource<Color>("GreenColor"));
                    }
                    else return new SolidColorBrush(Common.Utilities.ResourceUtility.LoadResource<Color>("RedColor"));
                }
                else if (parameter.ToString() == "entruststatus")
                {
                    // This unboxing only succeeds when the bound value is a boxed char; any other
                    // type throws InvalidCastException, which the catch below swallows, so the
                    // empty string comes back.
                    char myValue = (char)value;

                    switch (myValue)
                    {
                        case '1':
                            colorStr = "RedColor";
                            break;
                        case '2':
                            colorStr = "YellowColor";
                            break;
                        case '3':
                            colorStr = "RedColor";
                            break;
                        case '4':
                            colorStr = "RedColor";
                            break;
                        case '5':
                            colorStr = "YellowColor";
                            break;
                        case '7':
                            colorStr = "BlueColor";
                            break;
                        case '8':
                            colorStr = "GreenColor";
                            break;
                        case '9':
                        case 'S':
                            colorStr = "RedColor";
                            break;
                        case 'C':
                            colorStr = "YellowColor";
                            break;
                        case 'T':
                            colorStr = "RedColor";
                            break;
                        default:
                            // Unlisted status codes, including '6', use the shared font brush
                            // resource directly instead of building a new brush.
                            return Common.Utilities.ResourceUtility.LoadResource<SolidColorBrush>("FontBrush");

                    }
                    // Reached only for the listed codes, each of which has set colorStr to a
                    // colour key.
                    return new SolidColorBrush(Common.Utilities.ResourceUtility.LoadResource<Color>(colorStr));
                }

                else if (parameter.ToString() == "position")
                {
                    // This mode returns the alignment word through the final return rather than a
                    // brush: 2 gives "Center", and anything else gives "Left".
                    if (valueNo == 1)
                    {
                        colorStr = "Left";
                    }
                    else if (valueNo == 2)
                    {
                        colorStr = "Center";
                    }
                    else
                    {
                        colorStr = "Left";
                    }

                }

                else if (parameter.ToString() == "Status")
                {
                    // In this mode 1 and 2 are red, while 0 (including an unparseable value) and
                    // every other number are green.
                    if (valueNo == 0)
                    {
                        colorStr = "GreenColor";
                        return new SolidColorBrush(Common.Utilities.ResourceUtility.LoadResource<Color>(colorStr));
                    }
                    else if (valueNo == 1)
                    {
                        colorStr = "RedColor";
                        return new SolidColorBrush(Common.Utilities.ResourceUtility.LoadResource<Color>(colorStr));
                    }
                    else if (valueNo == 2)
                    {
                        colorStr = "RedColor";
                        return new SolidColorBrush(Common.Utilities.ResourceUtility.LoadResource<Color>(colorStr));
                    }
                    colorStr = "GreenColor";
                    return new SolidColorBrush(Common.Utilities.ResourceUtility.LoadResource<Color>(colorStr));
                }

                else if (parameter.ToString() == "price")
                {                   
                    // The value is parsed as a double here, so "-0.5" gives -0.5 and takes the
                    // green branch, while unparseable text becomes 0 and gets the font brush.
                    double price = 0d;
                    double.TryParse(value.ToString(), out price);

                    if (Common.Extend.Util.IsZero(price))
                    {
                        colorStr = "White";
                        return Common.Utilities.ResourceUtility.LoadResource<SolidColorBrush>("FontBrush");
                    }
                    else if (price > 0)
                    {
                        colorStr = "RedColor";
                        return new SolidColorBrush(Common.Utilities.ResourceUtility.LoadResource<Color>(colorStr));
                    }
                    else
                    {
                        colorStr = "GreenColor";
                        return new SolidColorBrush(Common.Utilities.ResourceUtility.LoadResource<Color>(colorStr));
                    }
                }

            }
            catch { }
            return colorStr;
        }
        

        /// <summary>
        /// Only one-way use is supported, because converting a colour back to the source value
        /// throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
