/*
 * Contract for the text helpers: ASCII sums and checksums, plus conversion between plain strings
 * and SecureString.
 */
using System.Security;

namespace Interfaces
{
    public interface IHelpers
    {
        int GetAsciiSum(string name, int offset = 0);

        int GetAsciiValue(string letter);

        string GetSimpleChecksum(string data);

        string ConvertSecureStringToString(SecureString secureString);

        SecureString ConvertToSecureString(string stringValue);
    }
}
