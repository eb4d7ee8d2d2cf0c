/*
 * Supplies report expression functions under the "Lbl" namespace. They choose the extra text
 * printed on labels and say whether an alternate mail name replaces the name on labels, cards or
 * general address blocks. Every function reads one LabelCommonDto cached in a static field. The
 * first call loads it through an IDataService taken from MefService. If that load throws, the
 * functions return null or false and the next call tries again. The Reset methods write a changed
 * UserPreferenceDto value into the cached object in place, so later calls see it without a reload.
 */
using prironor.DataAccess.DataCommands;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using System;
using Telerik.Reporting.Expressions;

namespace prironor.Client.Reports.Services
{
    public static class LabelFunctions
    {
        /// <summary>
        /// Resolved from MefService on first need and reused. If it is still null when values are
        /// loaded, a new default LabelCommonDto is cached instead of fetched data.
        /// </summary>
        private static IDataService _dataSvc;
        /// <summary>
        /// Shared by every function in this class. Null means not loaded yet, or the last load
        /// threw.
        /// </summary>
        private static LabelCommonDto _commonValues;

        [Function(
            Category = "Custom Functions",
            Namespace = "Lbl",
            Description = "Returns Extra Label Info String")]
        public static string GetExtraLabelInfo(DateTime? expireDate, string statusCode)
        {
            if(!CheckCommonValues())
            {
                return null;
            }

            // ExtraInfoTypeId is stored as text, so a non-numeric or null value gives null and the
            // label prints nothing extra.
            if(!int.TryParse(_commonValues.ExtraInfoTypeId, out int extraInfoType))
            {
                return null;
            }
            // Example: type 2 with an expiry date and statusCode "A" gives the short date, a space
            // and "(A)". With no date it gives just "(A)". Short dates follow the current culture.
            switch(extraInfoType)
            {
                case 0:
                    return null;
                case 1:
                    if(!expireDate.HasValue)
                    {
                        // Type 1 with no date returns an empty string rather than the null used by
                        // type 0 and unknown types.
                        return string.Empty;
                    }
                    return $"Exp: { expireDate.Value.ToShortDateString() }";
                case 2:
                    if(!expireDate.HasValue)
                    {
                        return $"({ statusCode })";
                    }
                    return $"{ expireDate.Value.ToShortDateString() } ({ statusCode })";
                case 3:
                    return $"Status: { statusCode }";
                case 4:
                    return _commonValues.ExtraInfoText;
                default:
                    return null;
            }
        }

        [Function(
            Category = "Custom Functions",
            Namespace = "Lbl",
            Description = "Returns true if the alt mail name should replace the name on labels")]
        public static bool GetUseAltNameOnLabels()
        {
            if(!CheckCommonValues())
            {
                return false;
            }
            return _commonValues.IsUseAltNameOnLabels;
        }

        [Function(
            Category = "Custom Functions",
            Namespace = "Lbl",
            Description = "Returns true if the alt mail name should replace the name on cards")]
        public static bool GetUseAltNameOnCards()
        {
            if(!CheckCommonValues())
            {
                return false;
            }
            return _commonValues.IsUseAltNameOnCards;
        }

        [Function(
            Category = "Custom Functions",
            Namespace = "Lbl",
            Description = "Returns true if the alt mail name should replace the name on general address blocks, i.e., statements, receipts")]
        public static bool GetUseAltNameOnGeneral()
        {
            if(!CheckCommonValues())
            {
                return false;
            }
            return _commonValues.IsUseAltNameOnGeneral;
        }

        #region Settings

        /// <summary>
        /// Only the three alt-name preference ids change anything. Each takes BoolValueDisplay, and
        /// every other id is ignored.
        /// </summary>
        public static void ResetAltNameSettings(UserPreferenceDto preference)
        {
            if(!CheckCommonValues())
            {
                return;
            }
            switch(preference.PreferenceId)
            {
                case (int)UserPreferenceIdEnum.AltNameOnLabels:
                    _commonValues.IsUseAltNameOnLabels = preference.BoolValueDisplay;
                    break;
                case (int)UserPreferenceIdEnum.AltNameOnCards:
                    _commonValues.IsUseAltNameOnCards = preference.BoolValueDisplay;
                    break;
                case (int)UserPreferenceIdEnum.AltNameOnGeneral:
                    _commonValues.IsUseAltNameOnGeneral = preference.BoolValueDisplay;
                    break;
                default:
                    break;
            }
        }

        public static void ResetExtraLabelInfoSettings(UserPreferenceDto preference)
        {
            if(!CheckCommonValues())
            {
                return;
            }
            switch(preference.PreferenceId)
            {
                case (int)UserPreferenceIdEnum.ExtraLabelInfoType:
                    // The value is round-tripped through int, so only numeric text is stored. For
                    // example, " 3 " is stored as "3". Non-numeric text leaves the previous type
                    // unchanged.
                    if(int.TryParse(preference.PreferenceValue, out int typeId))
                    {
                        _commonValues.ExtraInfoTypeId = typeId.ToString();
                    }
                    break;

                case (int)UserPreferenceIdEnum.ExtraLabelInfoText:
                    _commonValues.ExtraInfoText = preference.PreferenceValue;
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Returns true once values are cached. Any exception from resolving the service or from
        /// Get is swallowed and leaves the cache null, so a later call retries the load.
        /// </summary>
        private static bool CheckCommonValues()
        {
            if(_commonValues == null)
            {
                try
                {
                    CheckDataService();
                    _commonValues = _dataSvc?.Get<LabelCommonDto>() ?? new LabelCommonDto();
                }
                catch(Exception)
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
    }
}
