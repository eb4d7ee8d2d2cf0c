/*
 * Exported through MEF as IHelpers, and Reader also creates one directly. The ASCII methods serve
 * the license-key checks, and GetSimpleChecksum is built on GetAsciiSum.
 */
using Interfaces;
using System;
using System.ComponentModel.Composition;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace prironor.Common
{
    [Export(typeof(IHelpers))]
    public class Helpers : IHelpers
    {
        #region Public Methods

        public int GetAsciiSum(string name, int offset = 0)
        {
            var answer = 0;

            // Encoding.ASCII turns a non-ASCII character into '?' (63), and the offset is added
            // once per byte, so "AB" with offset 2 gives 67 + 68 = 135.
            foreach (var c in Encoding.ASCII.GetBytes(name))
            {
                answer += c + offset;
            }

            return answer;
        }

        public int GetAsciiValue(string letter)
        {
            // An empty string passes this check but yields no bytes, so the indexing below throws.
            if (letter.Length > 1)
            {
                throw new Exception("GetAsciiValue expects a single letter to convert.");
            }

            return Encoding.ASCII.GetBytes(letter)[0];
        }

        public string GetSimpleChecksum(string data)
        {
            // Short sums are padded and long ones truncated to exactly four characters: a sum of
            // 345 gives "0345", and one of 12345 gives "1234".
            return GetAsciiSum(data).ToString().PadLeft(4, '0').Substring(0, 4);
        }

        public string ConvertSecureStringToString(SecureString secureString)
        {
            if (secureString == null)
                return null;

            var bstr = Marshal.SecureStringToBSTR(secureString);
            try
            {
                return Marshal.PtrToStringBSTR(bstr);
            }
            finally
            {
                // Zeroes and frees the unmanaged copy even if reading it fails.
                Marshal.ZeroFreeBSTR(bstr);
            }
        }

        public SecureString ConvertToSecureString(string stringValue)
        {
            if (stringValue == null)
                return null;

            var answer = new SecureString();

            if (stringValue.Length > 0)
                foreach (var c in stringValue)
                    answer.AppendChar(c);

            return answer;
        }
        #endregion
    }
}
