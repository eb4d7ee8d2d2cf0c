/*
 * Provides report expression functions under the "Rpt" namespace. They cover translated captions,
 * organization name and tag line, logos, item field captions and visibility, and formatting for
 * hours, Y/N flags, ordinal numbers and custom field values. Shared data comes from a
 * ReportCommonDto and a translation list. Each is loaded on first use through an IDataService
 * resolved from MefService and kept in static fields. A failed load makes the caller return
 * placeholder text or a default, and leaves the cache empty so a later call retries. One user
 * report logo is cached together with its report id, so repeated calls for that report skip the
 * data command.
 */
using prironor.DataAccess.DataCommands;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Reporting.Expressions;

namespace prironor.Client.Reports.Services
{
    public static class ReportFunctions
    {
        private static IDataService _dataSvc;
        private static ReportCommonDto _commonValues;
        /// <summary>
        /// The logo and its report id are set and cleared together. An id of 0 means no user logo
        /// is cached.
        /// </summary>
        private static byte[] _currentUdfReportLogo;
        private static int _currentUdfReportLogoReportId;
        /// <summary>
        /// Loaded once by GetTranslation. Nothing in this class clears it, so the translations stay
        /// as first loaded.
        /// </summary>
        private static List<TranslationDto> _translations;

        public static void ResetReportSpecifics(int reportId)
        {
            // Clears the cached logo only when it belongs to reportId. Resetting any other report
            // leaves the cache in place.
            if(_currentUdfReportLogoReportId != reportId)
            {
                return;
            }
            _currentUdfReportLogo = null;
            _currentUdfReportLogoReportId = 0;
        }

        public static void ResetCommonValues()
        {
            _commonValues = null;
            // Reloads at once rather than on next use. If the reload throws, the cache stays null
            // and the next function call tries again.
            CheckCommonValues();
        }

        [Function(
            Category = "Custom Functions",
            Namespace = "Rpt",
            Description = "Returns true if the value is null.")]
        public static bool GetIsNull(object value)
        {
            return value == null;
        }

        [Function(
            Category = "Custom Functions",
            Namespace = "Rpt",
            Description = "Translate Check Label")]
        public static string GetCheckText()
        {
            return GetTranslation(TranslationKeyword.Check);
        }

        [Function(
            Category = "Custom Functions",
            Namespace = "Rpt",
            Description = "Translate State Label")]
        public static string GetStateText()
        {
            return GetTranslation(TranslationKeyword.State);
        }

        [Function(
            Category = "Custom Functions",
            Namespace = "Rpt",
            Description = "Translate ZIP Label")]
        public static string GetZipCodeText()
        {
            return GetTranslation(TranslationKeyword.Zip);
        }

        [Function(
            Category = "Custom Functions",
            Namespace = "Rpt",
            Description = "Return licensed organization name")]
        public static string GetOrganizationName()
        {
            // The bracketed placeholder appears in the report when the common values cannot be
            // loaded.
            return !CheckCommonValues() ? "!Organization Name!" : _commonValues.OrganizationName;
        }

        [Function(
            Category = "Custom Functions", 
            Namespace = "Rpt", 
            Description = "Return report tag line")]
        public static string GetReportTagLine()
        {
            return !CheckCommonValues() ? "!Tag Line!" : _commonValues.TagLine;
        }

        [Function(
            Category = "Custom Functions",
            Namespace = "Rpt",
            Description = "Returns true if a logo file exists")]
        public static bool GetLogoExists()
        {
            // Checks only the common logo, not any user report logo.
            return GetReportLogo() != null;
        }

        [Function(
            Category = "Custom Functions",
            Namespace = "Rpt",
            Description = "Converts decimal hours (6.75) to time (6:45)")]
        public static string HoursToHoursMinutes(decimal? hours)
        {
            if (!hours.HasValue)
            {
                return "0:00";
            }

            // Days and hours are combined so totals of 24 or more are kept. For example, 30.5
            // gives "30:30" and 6.75 gives "6:45". Minutes are rounded to whole minutes, so 1.0833
            // gives "1:05", and padded to two digits.
            var ts = TimeSpan.FromMinutes((double)Math.Round(hours.Value * 60m, MidpointRounding.AwayFromZero));

            int hoursCnt = ts.Days * 24 + ts.Hours;
            string minutesRaw = ts.Minutes.ToString();
            string minutesAdj = minutesRaw.Length == 1 ? "0" + minutesRaw : minutesRaw;
            return $"{hoursCnt}:{minutesAdj}";
        }

        [Function(
            Category = "Custom Functions",
            Namespace = "Rpt",
            Description = "Returns true if application type is Professional")]
        public static bool GetIsProVersion()
        {
            // Enterprise also counts as the professional edition. Mobile and any other application
            // type return false.
            switch (ApplicationService.ApplicationType)
            {
                case ApplicationTypeEnum.Enterprise:
                    return true;
                case ApplicationTypeEnum.Professional:
                    return true;
                case ApplicationTypeEnum.Mobile:
                    return false;
                default:
                    return false;
            }
        }

        [Function(
            Category = "Custom Functions",
            Namespace = "Rpt",
            Description = "Return report logo binary")]
        public static byte[] GetReportLogo()
        {
            if(!CheckCommonValues())
            {
                return null;
            }
            // A null LogoImage here makes GetLogoExists return false.
            return _commonValues.LogoImage;
        }

        [Function(
            Category = "Custom Functions",
            Namespace = "Rpt",
            Description = "Return user report logo binary")]
        public static byte[] GetUserReportLogo(int udfReportId)
        {
            // Forwards to the long overload, so both share its single-logo cache.
            return GetUserReportLogo(long.Parse(udfReportId.ToString()));
        }

        [Function(
            Category = "Custom Functions",
            Namespace = "Rpt",
            Description = "Return user report logo binary")]
        public static byte[] GetUserReportLogo(long udfReportId)
        {
            if(!CheckCommonValues())
            {
                return null;
            }

            var reportId = (int)udfReportId;
            // A cache hit returns without calling the data service.
            if(reportId == _currentUdfReportLogoReportId)
            {
                return _currentUdfReportLogo;
            }

            var cmd = new GetUdfReportLogoCommand(reportId);
            var result = _dataSvc.Command(cmd);
            // On success with a logo, the logo is cached and returned. On success with no logo,
            // the cache is cleared and the common logo is returned. On a failed command, the cache
            // is left unchanged and the common logo is returned.
            if(result.IsOk)
            {
                if(result.OkReturnValue == null)
                {
                    _currentUdfReportLogoReportId = 0;
                    _currentUdfReportLogo = null;
                }
                else
                {
                    _currentUdfReportLogoReportId = reportId;
                    _currentUdfReportLogo = (byte[])result.OkReturnValue;
                    return _currentUdfReportLogo;
                }
            }

            return _commonValues?.LogoImage;
        }

        [Function(
            Category = "Custom Functions",
            Namespace = "Rpt",
            Description = "Converts a Y/N to Yes/No")]
        public static string ConvertYesNo(string value)
        {
            if(string.IsNullOrEmpty(value))
            {
                return "No";
            }
            // Only "Y" or "y" gives "Yes". Any other text, including "Yes", gives "No".
            return !value.Equals("Y", StringComparison.OrdinalIgnoreCase) ? "No" : "Yes";
        }

        [Function(
            Category = "Custom Functions",
            Namespace = "Rpt",
            Description = "Converts a number like 2 to 2nd, 4 to 4th, etc")]
        public static string ConvertNumberSuffix(int? value)
        {
            if(!value.HasValue)
            {
                return null;
            }
            // Numbers ending in 1, 2 or 3 get special suffixes, except those ending in 11, 12 or 13,
            // so 11 gives "11th" and 21 gives "21st". Negative numbers get "th", and 0 gets no suffix.
            var suffixKey = value > 20 && value % 10 >= 1 && value % 10 <= 3 && value % 100 / 10 != 1
                ? value % 10
                : value;
            // Traced: 22 gives suffixKey 2 and "22nd". 112 has 112 % 100 / 10 equal to 1, so the
            // key stays 112 and the result is "112th". Values 1 to 20 use themselves as the key,
            // so 1, 2 and 3 match their cases while 11 to 13 fall to the default.
            switch (suffixKey)
            {
                case 0:
                    return "0";
                case 1:
                    return $"{value}st";
                case 2:
                    return $"{value}nd";
                case 3:
                    return $"{value}rd";
                default:
                    return $"{value}th";
            }

        }

        [Function(
            Category = "Custom Functions",
            Namespace = "Rpt",
            Description = "Returns requested item_label.id label text.")]
        public static string GetItemLabelText(int labelId)
        {
            // An empty caption is returned when the common values cannot be loaded.
            if(!CheckCommonValues())
            {
                return "";
            }

            // Ids 1 and 2 are the date captions, 3 and 4 the text captions, and 5 and 6 the number
            // captions. Each has a colon appended. Any other id gives an empty string.
            switch (labelId)
            {
                case 1:
                    return $"{_commonValues.ItemDate1Lbl}:";
                case 2:
                    return $"{_commonValues.ItemDate2Lbl}:";
                case 3:
                    return $"{_commonValues.ItemText1Lbl}:";
                case 4:
                    return $"{_commonValues.ItemText2Lbl}:";
                case 5:
                    return $"{_commonValues.ItemNbr1Lbl}:";
                case 6:
                    return $"{_commonValues.ItemNbr2Lbl}:";
            }
            return "";
        }

        [Function(
            Category = "Custom Functions",
            Namespace = "Rpt",
            Description = "Returns whether the requested Item label is to be displayed.")]
        public static bool GetItemLabelVisible(int labelId)
        {
            if (!CheckCommonValues())
            {
                // Labels default to visible when loading fails or the id is unknown.
                return true;
            }

            // A caption is hidden only when it equals "hide" exactly, since the comparison is
            // case-sensitive. Its text from GetItemLabelText would otherwise read "hide:".
            switch (labelId)
            {
                case 1:
                    return _commonValues.ItemDate1Lbl != "hide";
                case 2:
                    return _commonValues.ItemDate2Lbl != "hide";
                case 3:
                    return _commonValues.ItemText1Lbl != "hide";
                case 4:
                    return _commonValues.ItemText2Lbl != "hide";
                case 5:
                    return _commonValues.ItemNbr1Lbl != "hide";
                case 6:
                    return _commonValues.ItemNbr2Lbl != "hide";
                default:
                    return true;
            }
        }

        [Function(
            Category = "Custom Functions",
            Namespace = "Rpt",
            Description = "Formats a custom field for display")]
        public static string FormatCustomFieldValue(string value, int columnTypeId)
        {
            // Parsing uses the current culture. Text that does not parse for a date, date-time,
            // currency or time type gives null. String, Number, Decimal and unknown types pass the
            // value through unchanged. Currency uses two decimals in the culture's currency
            // format; for example, "1234.5" under en-US gives "$1,234.50".
            switch (columnTypeId)
            {
                case (int) ReportClassEnum.String:
                    return value;
                case (int) ReportClassEnum.Date:
                    if (!DateTime.TryParse(value, out var dtTest))
                    {
                        return null;
                    }
                    return dtTest.ToShortDateString();
                case (int) ReportClassEnum.DateTime:
                    if (!DateTime.TryParse(value, out var dtTest2))
                    {
                        return null;
                    }
                    return dtTest2.ToShortDateTimeString();
                case (int) ReportClassEnum.Number:
                case (int) ReportClassEnum.Decimal:
                    return value;
                case (int) ReportClassEnum.Currency:
                    if (!decimal.TryParse(value, out var decTest))
                    {
                        return null;
                    }
                    return $"{decTest:C2}";
                case (int) ReportClassEnum.Time:
                    if (!DateTime.TryParse(value, out var timeTest))
                    {
                        return null;
                    }
                    return timeTest.ToShortTimeString();
                default:
                    return value;
            }
        }

        /// <summary>
        /// Same lazy-load pattern as the label functions: returns true once cached, and swallows
        /// any load exception so the next call retries.
        /// </summary>
        private static bool CheckCommonValues()
        {
            if(_commonValues == null)
            {
                try
                {
                    CheckDataService();
                    _commonValues = _dataSvc?.Get<ReportCommonDto>() ?? new ReportCommonDto();
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        private static void CheckDataService()
        {
            if(_dataSvc == null)
            {
                _dataSvc = MefService.GetExportedValue<IDataService>();
            }
        }


        /// <summary>
        /// Loads the whole translation list once. If loading throws, the keyword name is returned
        /// in exclamation marks, for example "!Zip!", and the list stays null for a retry. A
        /// keyword missing from the list gives "Unknown".
        /// </summary>
        private static string GetTranslation(TranslationKeyword keyword, bool isCapitalized = true)
        {
            if(_translations == null)
            {
                try
                {
                    CheckDataService();
                    _translations = _dataSvc?.GetCollection<TranslationDto>().ToList() ?? new List<TranslationDto>();
                }
                catch (Exception)
                {
                    return $"!{ keyword }!";
                }
            }
            var xRef = _translations.FirstOrDefault(p => p.KeywordId == (int)keyword);
            if(xRef != null)
            {
                return isCapitalized ? xRef.Capitalized : xRef.Lowercase;
            }
            return "Unknown";
        }
    }
}
