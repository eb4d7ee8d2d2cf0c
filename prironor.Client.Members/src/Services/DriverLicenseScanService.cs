using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Globalization;
using System.Linq;
using prironor.Shared.DTOs.Members;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.Client.Members.Services
{
    /// <summary>
    /// Reads the text a card reader types from a driver license in the AAMVA layout: one data
    /// element per line, each a three-letter element id followed by its value (DCS family name,
    /// DAC first name, DBB birth date and so on). Exported under the reader name "1D".
    /// </summary>
    [Export("1D", typeof(IDriverLicenseScanService))]
    public class DriverLicenseScanService : IDriverLicenseScanService
    {
        public IResult ParseData(string dataString, DriverLicenseDto dataDto)
        {
            if (string.IsNullOrWhiteSpace(dataString) || dataDto == null)
            {
                return new AppError("There is no scanned data to read.");
            }

            var elements = GetElements(dataString);
            if (!elements.ContainsKey("DAQ") && !elements.ContainsKey("DCS") && !elements.ContainsKey("DAA"))
            {
                return new AppError("The scanned data is not in a driver license format that can be read.");
            }

            try
            {
                SetNames(elements, dataDto);

                dataDto.Address = JoinValues(Get(elements, "DAG"), Get(elements, "DAH"));
                dataDto.City = Get(elements, "DAI");
                dataDto.State = Get(elements, "DAJ");
                dataDto.PostalCode = FormatPostalCode(Get(elements, "DAK"));
                dataDto.Country = Get(elements, "DCG");

                var isCanada = string.Equals(dataDto.Country, "CAN", StringComparison.OrdinalIgnoreCase);
                dataDto.BirthDate = ParseDate(Get(elements, "DBB"), isCanada);
                dataDto.ExpirationDate = ParseDate(Get(elements, "DBA"), isCanada)?.ToShortDateString();

                dataDto.Gender = ParseGender(Get(elements, "DBC"));
                dataDto.EyeColor = Get(elements, "DAY");
                dataDto.HairColor = Get(elements, "DAZ");
                dataDto.Height = Get(elements, "DAU");
                dataDto.Weight = Get(elements, "DAW");
                dataDto.Race = Get(elements, "DCL");
                dataDto.LicenseNumber = Get(elements, "DAQ");
                dataDto.Veteran = elements.ContainsKey("DDL") ? Get(elements, "DDL") == "1" : null;
            }
            catch (Exception ex)
            {
                return new AppError("The scanned driver license data could not be read.", ex);
            }

            return new Ok();
        }

        #region Private Methods

        /// <summary>
        /// Element ids with their values. The first line of a subfile can carry the subfile type
        /// (DL or ID) ahead of its first element, so the id is looked for after it too. A repeated
        /// id keeps its first value.
        /// </summary>
        private static Dictionary<string, string> GetElements(string dataString)
        {
            var elements = new Dictionary<string, string>();
            var lines = dataString.Split(new[] { '\r', '\n', '\u001e', '\u001d' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var rawLine in lines)
            {
                var line = rawLine.Trim();
                var start = line.IndexOf("DLDAQ", StringComparison.Ordinal) >= 0 ? line.IndexOf("DLDAQ", StringComparison.Ordinal) + 2
                    : line.IndexOf("IDDAQ", StringComparison.Ordinal) >= 0 ? line.IndexOf("IDDAQ", StringComparison.Ordinal) + 2
                    : 0;
                line = line.Substring(start);

                if (line.Length < 4 || !line.Take(3).All(char.IsUpper)) continue;

                var id = line.Substring(0, 3);
                if (!elements.ContainsKey(id))
                {
                    elements.Add(id, line.Substring(3).Trim());
                }
            }

            return elements;
        }

        private static void SetNames(Dictionary<string, string> elements, DriverLicenseDto dataDto)
        {
            var lastName = Get(elements, "DCS");
            var firstName = Get(elements, "DAC");
            var middleName = Get(elements, "DAD");

            // Older cards carry the given names together (DCT) or the whole name (DAA), with the
            // parts split by commas or spaces.
            if (string.IsNullOrEmpty(firstName) && elements.ContainsKey("DCT"))
            {
                var given = SplitName(Get(elements, "DCT"));
                firstName = given.ElementAtOrDefault(0);
                middleName = string.Join(" ", given.Skip(1));
            }

            if (string.IsNullOrEmpty(lastName) && elements.ContainsKey("DAA"))
            {
                var parts = Get(elements, "DAA").Split(',').Select(p => p.Trim()).ToList();
                lastName = parts.ElementAtOrDefault(0);
                firstName = string.IsNullOrEmpty(firstName) ? parts.ElementAtOrDefault(1) : firstName;
                middleName = string.IsNullOrEmpty(middleName) ? parts.ElementAtOrDefault(2) : middleName;
            }

            dataDto.LastName = ToNameCase(lastName);
            dataDto.FirstName = ToNameCase(firstName);
            dataDto.MiddleName = ToNameCase(middleName);
            dataDto.NameSuffix = Get(elements, "DCU");
        }

        private static string Get(Dictionary<string, string> elements, string id)
        {
            return elements.TryGetValue(id, out var value) ? value : null;
        }

        private static string JoinValues(params string[] values)
        {
            var joined = string.Join(" ", values.Where(p => !string.IsNullOrWhiteSpace(p)));
            return joined.Length == 0 ? null : joined;
        }

        private static List<string> SplitName(string value)
        {
            return (value ?? string.Empty).Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        /// <summary>
        /// Cards print names in capitals; "O'NEIL-SMITH" becomes "O'Neil-Smith".
        /// </summary>
        private static string ToNameCase(string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return null;

            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(value.Trim().ToLower());
        }

        /// <summary>
        /// US postal codes come as nine digits padded with zeros ("123450000" is "12345").
        /// </summary>
        private static string FormatPostalCode(string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return null;

            value = value.Trim();
            if (value.Length == 9 && value.All(char.IsDigit))
            {
                return value.EndsWith("0000") ? value.Substring(0, 5) : value.Substring(0, 5) + "-" + value.Substring(5);
            }

            return value;
        }

        /// <summary>
        /// US cards write dates as MMDDCCYY and Canadian cards as CCYYMMDD.
        /// </summary>
        private static DateTime? ParseDate(string value, bool isCanada)
        {
            if (string.IsNullOrWhiteSpace(value) || value.Trim().Length != 8) return null;

            var format = isCanada ? "yyyyMMdd" : "MMddyyyy";
            return DateTime.TryParseExact(value.Trim(), format, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
                ? date
                : null;
        }

        /// <summary>
        /// The card codes sex as 1 (male), 2 (female) or 9 (not given); some write M or F.
        /// </summary>
        private static string ParseGender(string value)
        {
            switch ((value ?? string.Empty).Trim().ToUpperInvariant())
            {
                case "1":
                case "M":
                    return "M";
                case "2":
                case "F":
                    return "F";
                default:
                    return null;
            }
        }

        #endregion
    }
}
