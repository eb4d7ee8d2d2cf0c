/*
 * Turns coded values into display text according to the parameter name. "ExchangeType", "HoldType"
 * and "OptionType" are looked up in the matching table of the shared DataDictionary instance, and
 * "lt" maps a lock flag character to a resource string. Any other parameter yields the
 * unknown-value string.
 */
using System;
using System.Windows.Data;
using Prironor.Common.Extend;

namespace Prironor.Common.Converters
{
    public class SoptConvert : IValueConverter
    {
        /// <summary>
        /// 将字典值转换为显示名称
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A missing value or parameter yields the empty string rather than the unknown-value
            // text.
            if (value == null || parameter == null)
                return string.Empty;
			if ("ExchangeType" == parameter.ToString())
            {
                // The boxed value is passed to the dictionary unchanged, so its runtime type must
                // match how that dictionary stores its keys.
                return DataModel.Common.DataDictionary.GetInstance().GetDisp<object>(DataModel.Common.DataDictionary.DicNoExchangeType, value);
            }
			else if ("HoldType" == parameter.ToString())
            {
                return DataModel.Common.DataDictionary.GetInstance().GetDisp<object>(DataModel.Common.DataDictionary.DicNoHoldType, value);
            }
			else if ("OptionType" == parameter.ToString())
            {
                return  DataModel.Common.DataDictionary.GetInstance().GetDisp<object>(DataModel.Common.DataDictionary.DicNoOptionType, value);
            }
            else if ("lt" == parameter.ToString())
            {
                // The unboxing requires a boxed char; unlike in ColorConvert, nothing catches the
                // InvalidCastException raised for another type.
                char ltValue = (char)value;
                if (ltValue == '1')
                {
                    // '1' shows the lock text, '2' the unlock text, and any other character the
                    // unknown text.
                    return Prironor.Common.Utilities.ResourceUtility.LoadString("strArbLock");
                }
                else if (ltValue == '2')
                {
                    return Prironor.Common.Utilities.ResourceUtility.LoadString("strArbUnLock");
                }
                else
                {
                    return Prironor.Common.Utilities.ResourceUtility.LoadString("strUnknow");
                }

            }
            else
            {
                // Parameter names are compared case-sensitively, so "exchangetype" lands here.
                return Prironor.Common.Utilities.ResourceUtility.LoadString("strUnknow");
            }
           
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
