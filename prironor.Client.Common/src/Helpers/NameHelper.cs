using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Services;

namespace prironor.Client.Common.Helpers
{
    /// <summary>
    /// Builds display names from their parts. A format is a string of codes: p prefix, f first,
    /// m middle, l last, s suffix, c company; a format that starts with l puts a comma after the
    /// last name ("lfm" gives "Smith, John A"). A period splits the format into sections shown
    /// one after another with " - " between them, so "c.lf" gives "Acme - Smith, John".
    /// </summary>
    [Export(typeof(INameHelper))]
    public class NameHelper : MtServiceBase, INameHelper
    {
        private const string SectionSeparator = " - ";

        [ImportingConstructor]
        public NameHelper(IDataService dataSvc)
        {
            DataSvc = dataSvc;
        }

        private IDataService DataSvc { get; }

        /// <summary>
        /// The member name format preference, as the database's fn_GetMemberName reads it: 1 gives
        /// "Last, First Middle", any other value "First Middle Last".
        /// </summary>
        public string GetName(IFormattableNameDto dto)
        {
            var format = DataSvc.GetPreference(Preference.MembersNameFormat)?.PreferenceValue == "1" ? "lfm" : "fml";
            return GetNameForFormat(dto, format);
        }

        /// <summary>
        /// Empty parts are left out with their separators. A name with no part the format asks
        /// for falls back to the company name.
        /// </summary>
        public string GetNameForFormat(IFormattableNameDto dto, string format)
        {
            if (dto == null) return string.Empty;

            var sections = (format ?? string.Empty).Split('.').Select(s => FormatSection(dto, s.Trim().ToLowerInvariant()));
            var name = string.Join(SectionSeparator, sections.Where(s => s.Length > 0));

            return name.Length > 0 ? name : Clean(dto.CompanyName);
        }

        private static string FormatSection(IFormattableNameDto dto, string codes)
        {
            if (codes.Length == 0) return string.Empty;

            var rest = new List<string>();
            foreach (var code in codes.Substring(codes[0] == 'l' ? 1 : 0))
            {
                rest.Add(GetPart(dto, code));
            }
            var restText = string.Join(" ", rest.Where(p => p.Length > 0));

            if (codes[0] != 'l') return restText;

            var last = Clean(dto.LastName);
            if (last.Length == 0) return restText;
            return restText.Length == 0 ? last : last + ", " + restText;
        }

        private static string GetPart(IFormattableNameDto dto, char code)
        {
            switch (code)
            {
                case 'p': return Clean(dto.NamePrefix);
                case 'f': return Clean(dto.FirstName);
                case 'm': return Clean(dto.MiddleName);
                case 'l': return Clean(dto.LastName);
                case 's': return Clean(dto.NameSuffix);
                case 'c': return Clean(dto.CompanyName);
                default: return string.Empty;
            }
        }

        private static string Clean(string part) => part?.Trim() ?? string.Empty;
    }
}
