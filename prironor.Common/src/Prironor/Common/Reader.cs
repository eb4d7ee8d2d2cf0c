/*
 * Reads a license key that SetKey cleans into one static string, shared by every Reader, and
 * splits it into four-character blocks. Block 1 ties a letter to the licensee and release, 2 holds
 * the edition, 3 the expiry, 4 a licensee sum, and 5, 6 and 8 the release; block 6 also holds
 * seats, and positions 28 to 31 hold a checksum. Until SetKey succeeds, every method returns a
 * fallback.
 */
using Interfaces;
using System;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;

namespace prironor.Common
{
    public class Reader : IReader
    {
        #region Constants

        public const int Index = 1;
        public const int BaseYear = 2018;
        public const string BaseLetter = "X";
        public const string NameKey = "[NAME:";
        public const string KeyKey = "[KEY:";
        public const string Terminator = "]";

        #endregion Constants

        #region Fields

        private bool _setupComplete;

        #endregion Fields

        #region Constructors

        public Reader() { }

        #endregion Constructors

        #region Properties

        private Helpers HelperSvc { get; set; }
        /// <summary>
        /// Static, so SetKey on any Reader replaces the key that all Readers read.
        /// </summary>
        private static string LicenseKey { get; set; }

        /// <summary>
        ///     A consistent 26 character unique array
        /// </summary>
        private static string[] Alphas
        {
            get
            {
                // A new array is built on each read, so callers of GetAlphas cannot change it.
                return new[] { "Q", "A", "Z", "W", "S", "X", "E", "D", "C", "R", "F", "V", "T", "G", "B", "Y", "H", "N", "U", "J", "M", "I", "K", "O", "L", "P" };
            }
        }

        #endregion Properties

        #region Public Methods
        /// <summary>
        /// Initialize and validate that the license key is good and correct.
        /// </summary>
        /// <param name="licenseKey"></param>
        public bool SetKey(SecureString licenseKey)
        {
            HelperSvc = new Helpers();
            LicenseKey = HelperSvc.ConvertSecureStringToString(licenseKey);
            // Characters outside upper-case A-Z and 0-9 are dropped, not upper-cased, so
            // lower-case input is lost.
            var rgx = new Regex("[^A-Z0-9]");

            // Remove spaces, weird characters, etc.
            LicenseKey = rgx.Replace(LicenseKey, "");

            // Remove the trailing character.
            if (LicenseKey.Length > 5)
            {
                LicenseKey = LicenseKey.Substring(0, LicenseKey.Length - 1);
            }
            else
            {
                // Short keys are rejected and clear any key loaded before.
                LicenseKey = "";
                _setupComplete = false;
                return false;
            }

            _setupComplete = true;
            return true;
        }

        public bool ValidateChecksum()
        {
            if (!_setupComplete)
            {
                return false;
            }

            return new Func<bool>(() =>
            {
                // Only a 40-character key can match below: 28 data characters, a four-character
                // checksum, then an 8-character tail.
                if (LicenseKey.Length < 36)
                    return false;

                // use just the first 28 characters to get the checksum
                var data = LicenseKey.Substring(0, 28);
                var tail = LicenseKey.Substring(LicenseKey.Length - 8, 8);
                // The checksum covers data and tail but not itself; for example, an ASCII sum of
                // 2345 over those 36 characters must appear as "2345" at positions 28 to 31.
                var symbol = HelperSvc.GetSimpleChecksum(data + tail);

                return LicenseKey.Equals(data + symbol + tail);
            })();
        }

        public bool ReleaseCheck(string licensee, LicenseTypeEnum versionType)
        {
            if (!_setupComplete)
            {
                return false;
            }

            return new Func<bool>(() =>
            {
                var release = GetReleaseNumber();
                var key = GetBlock(Index).Substring(0, 1);

                // Needs a licensee of at least two characters.
                var licenseLetter = licensee.Substring(1, 1).ToUpper();
                // Adds the length of the edition's name, for example 8 for Standard and 12 for
                // Professional.
                var value = HelperSvc.GetAsciiValue(licenseLetter) + versionType.ToString().Length;
                // A value past 'Z' (90) wraps once to 65 plus the overflow, so 91 becomes 66
                // ('B'). For example, second letter 'B' (66) with Standard gives 74, and a version
                // sum of 6 then gives 80, 'P'.
                value = (value > 90) ? 65 + (value - 90) : value;
                value += release.GetVersionSum();
                value = (value > 90) ? 65 + (value - 90) : value;

                return ((char)value).ToString().Equals(key);
            })();
        }

        public bool OffsetCheck(string licensee, LicenseTypeEnum versionType)
        {
            if (!_setupComplete)
            {
                return false;
            }

            return new Func<bool>(() =>
            {
                var releaseNumber = GetReleaseNumber();
                // Professional and every other edition are offset by the major number; only
                // Standard uses the minor.
                var release = releaseNumber.Major;

                if (versionType == LicenseTypeEnum.Standard)
                {
                    release = releaseNumber.Minor;
                }

                // Padding on the right means a sum of 345 must match a block of "3450"; sums of
                // five or more digits can never match.
                return HelperSvc.GetAsciiSum(licensee, release).ToString().PadRight(4, '0').Equals(GetBlock(4));
            })();
        }

        public int GetSeatCount()
        {
            if (!_setupComplete)
            {
                return 0;
            }

            var seatBlock = GetBlock(6);
            // The third character of block 6 sets the tens digit: 'A' (65) means none, otherwise
            // the second digit of its ASCII code is used, so 'C' (67) with a fourth character '5'
            // gives 75 seats.
            var checker = HelperSvc.GetAsciiValue(seatBlock.Substring(2, 1));

            try
            {
                if (checker == 65)
                {
                    return int.Parse(seatBlock.Substring(3, 1));
                }
                return int.Parse(checker.ToString().Substring(1, 1)) * 10 + int.Parse(seatBlock.Substring(3, 1));
            }
            catch (Exception)
            {
                return 1;
            }
        }

        public LicenseTypeEnum GetVersionType()
        {
            if (!_setupComplete)
            {
                return LicenseTypeEnum.Standard;
            }
            // Only a leading 'P' in block 2 gives Professional; a short key's "XXXX" gives
            // Standard.
            return GetBlock(2).Substring(0, 1) != "P"
                ? LicenseTypeEnum.Standard
                : LicenseTypeEnum.Professional;
        }

        public DateTime GetExpiryDate()
        {
            if (!_setupComplete)
            {
                return DateTime.Today.AddDays(-1);
            }

            try
            {
                var dayString = new StringBuilder();
                var year = BaseYear;
                foreach (var c in GetBlock(3).ToCharArray())
                {
                    if (char.IsDigit(c))
                    {
                        dayString.Append(c.ToString());
                        continue;
                    }
                    // Each letter adds its position in Alphas to the year, while the digits, in
                    // order, form the day of that year; for example, block "1Q2A" gives BaseYear +
                    // 1 and day 12.
                    var index = Array.IndexOf(Alphas, c.ToString());
                    year += index;
                }

                // Day 1 maps to the first of January; a block without digits makes int.Parse
                // throw, so today is returned.
                var expiry = new DateTime(year, 1, 1).AddDays(int.Parse(dayString.ToString()) - 1);
                return expiry;
            }
            catch (Exception)
            {
                return DateTime.Today;
            }
        }

        public int GetRemainingDays()
        {
            if (!_setupComplete)
            {
                return 0;
            }

            var today = DateTime.Today;
            var expiryDate = GetExpiryDate();
            var remaining = 0;
            if (expiryDate > today)
            {
                remaining = (expiryDate - today).Days;
            }

            return remaining;
        }

        public static string[] GetAlphas()
        {
            return Alphas;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        ///     The release number is read from blocks five, six and eight.
        /// </summary>
        /// <returns></returns>
        private static ReleaseNumberDto GetReleaseNumber()
        {
            // Unparsable parts stay 0 and Build is always 0; block 6 also holds the seat digits.
            var releaseBlock = GetBlock(5);
            int.TryParse(releaseBlock.Substring(0, 2), out int major);
            int.TryParse(GetBlock(6).Substring(0, 2), out int minor);
            // Patch joins the fourth character of block 5 with the third of block 8, so "3" and
            // "7" give 37.
            int.TryParse(releaseBlock.Substring(3, 1) + GetBlock(8).Substring(2, 1), out int patch);
            return new ReleaseNumberDto(major, minor, 0, patch);
        }

        private static string GetBlock(int blockNbr)
        {
            try
            {
                // Block n spans positions 4n to 4n+3; a block that runs past the end reads as
                // "XXXX" instead of throwing.
                var index = 4 * blockNbr;
                return LicenseKey.Substring(index, 4);
            }
            catch (Exception)
            {
                return "XXXX";
            }
        }
        #endregion Private Methods
    }
}
