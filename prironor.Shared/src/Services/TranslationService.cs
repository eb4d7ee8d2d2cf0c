using System;
using System.Collections.Generic;
using System.Linq;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;

namespace prironor.Shared.Services
{
    /// <summary>
    /// Words that differ between the English variants (check/cheque, state/county, zip/postal
    /// code), read once from the database in the language chosen in the preferences.
    /// </summary>
    public static class TranslationService
    {
        private static List<TranslationDto> _translations;

        /// <summary>
        /// A failed load shows "!Keyword!" and is tried again on the next call; a keyword with no
        /// row shows its own name.
        /// </summary>
        public static string GetTranslation(TranslationKeyword keyword, bool isCapitalized = true)
        {
            if (_translations == null)
            {
                try
                {
                    var dataSvc = MefService.GetExportedValue<IDataService>();
                    _translations = dataSvc.GetCollection<TranslationDto>().ToList();
                }
                catch (Exception)
                {
                    return $"!{keyword}!";
                }
            }

            int languageId = GetLanguageId();
            List<TranslationDto> rows = _translations.Where(t => t.KeywordId == (int)keyword).ToList();
            TranslationDto row = rows.FirstOrDefault(t => t.LanguageId == languageId) ?? rows.FirstOrDefault();

            if (row == null)
            {
                return keyword.ToString();
            }

            return isCapitalized ? row.Capitalized : row.Lowercase;
        }

        private static int GetLanguageId()
        {
            try
            {
                string value = MefService.GetExportedValue<IDataService>()?.GetPreference(Preference.MiscLanguage)?.PreferenceValue;
                return int.TryParse(value, out int languageId) ? languageId : (int)LanguageEnum.UsEnglish;
            }
            catch (Exception)
            {
                return (int)LanguageEnum.UsEnglish;
            }
        }
    }
}
