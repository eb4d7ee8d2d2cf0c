/*
 * One translation of a keyword into one language, in both capitalized and lowercase forms, loaded
 * by a parameterless stored procedure. The keyword and the language each come as an id and a name.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.General
{
    [Serializable]
    [StoredProcedureGetMultiple("sp_SYS_GetTranslations", new string[] { })]
    public class TranslationDto : DtoBase
    {
        private int _keywordId;

        private string _keywordName;

        private int _languageId;

        private string _languageName;

        private string _capitalized;

        private string _lowercase;

        // KeywordId and KeywordName identify the keyword, and LanguageId and LanguageName identify
        // the language.
        [DbColumn("keyword_id", null, nameof(KeywordId))]
        [Browsable(false)]
        public int KeywordId
        {
            get => _keywordId;
            set => SetValue(ref _keywordId, value, nameof(KeywordId));
        }

        [DbColumn("keyword_name", null, nameof(KeywordName))]
        [Browsable(false)]
        public string KeywordName
        {
            get => _keywordName;
            set => SetValue(ref _keywordName, value, nameof(KeywordName));
        }

        // This is the only property without Browsable(false), so it is the only one left for a
        // grid to show.
        [DbColumn("language_id", null, nameof(LanguageId))]
        public int LanguageId
        {
            get => _languageId;
            set => SetValue(ref _languageId, value, nameof(LanguageId));
        }

        [DbColumn("language_name", null, nameof(LanguageName))]
        [Browsable(false)]
        public string LanguageName
        {
            get => _languageName;
            set => SetValue(ref _languageName, value, nameof(LanguageName));
        }

        // The two casings are stored as separate columns rather than derived from one string.
        [DbColumn("capitalized", null, nameof(Capitalized))]
        [Browsable(false)]
        public string Capitalized
        {
            get => _capitalized;
            set => SetValue(ref _capitalized, value, nameof(Capitalized));
        }

        [DbColumn("lowercase", null, nameof(Lowercase))]
        [Browsable(false)]
        public string Lowercase
        {
            get => _lowercase;
            set => SetValue(ref _lowercase, value, nameof(Lowercase));
        }
    }
}
