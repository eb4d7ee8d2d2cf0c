using System;
using System.Runtime.InteropServices;

namespace prironor.Shared.Services
{
    /// <summary>
    /// P/Invoke declarations for the Windows INI profile functions. The W entry points with
    /// CharSet.Unicode pass strings as UTF-16. SetLastError lets callers read
    /// Marshal.GetLastWin32Error after a failure.
    /// </summary>
    internal static class NativeMethods
    {

        /// <summary>
        /// Native function for reading from ini file. Used in ConfigurationService
        /// http://www.pinvoke.net/default.aspx/kernel32.getprivateprofilesection
        /// </summary>
        /// 
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileSectionW", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Unicode)]
        internal static extern Int32 GetPrivateProfileSection
            (string lpAppName,
            string lpReturnedString,
            Int32 nSize,
            string lpFileName);

        /// <summary>
        /// Native function for reading all sections from ini file. Used in ConfigurationService
        /// http://www.pinvoke.net/default.aspx/kernel32.GetPrivateProfileSectionNames
        /// </summary>
        /// 
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileSectionNamesW", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Unicode)]
        internal static extern Int32 GetPrivateProfileSectionNames
            (string lpReturnedString,
            Int32 nSize,
            string lpFileName);
       
        /// <summary>
        /// Native function for reading from ini file. Used in ConfigurationService.
        /// http://www.pinvoke.net/default.aspx/kernel32/GetPrivateProfileString.html
        /// </summary>
        /// 
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringW", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Unicode)]
        internal static extern Int32 GetPrivateProfileString
            (string lpAppName,
            string lpKeyName,
            string lpDefault,
            string lpReturnString,
            Int32 nSize,
            string lpFilename);

        /// <summary>
        /// Native function for writing to ini file. Used in ConfigurationService.
        /// http://www.pinvoke.net/default.aspx/kernel32/WritePrivateProfileString.html
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileStringW", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Unicode)]
        internal static extern Int32 WritePrivateProfileString
            (string lpAppName,
            string lpKeyName,
            string lpString,
            string lpFilename);

        /// <summary>
        /// Native function for writing to ini file. Used in ConfigurationService.
        /// http://www.pinvoke.net/default.aspx/kernel32.writeprivateprofilesection
        /// </summary>
        ///         
        [DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileSectionW", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Unicode)]
        internal static extern Int32 WritePrivateProfileSection
            (string lpAppName,
            string lpString,
            string lpFilename);
    }
}
