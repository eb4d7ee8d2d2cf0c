using System.Collections.Generic;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Read/Write wrapper around low level WINAPI function calls to read and write from an INI file
    /// </summary>
    public interface IIniService
    {
        /// <summary>
        /// The full path and initialization filename
        /// </summary>
        string Path { get; }

        /// <summary>
        /// Configure the INI file name to use for this instance of the class
        /// </summary>
        void SetIniFile(string iniFile);

        /// <summary>
        /// Write a text value to a 'key' in a 'section' for the current ini file
        /// </summary>
        void WriteValue(string section, string key, string value);

        /// <summary>
        /// Write a group of key/value pairs as a string to the provided section.  Overrides any existing sections.
        /// </summary>
        void WriteAllSection(string section, string keyvalues);

        /// <summary>
        /// Reads a value from a 'section' For the given 'key'
        /// </summary>
        string ReadValue(string section, string key);

        /// <summary>
        /// Reads a list of values from a 'section'
        /// </summary>
        /// <param name="section">The section to read key-values from</param>
        /// <returns>A list of key-values</returns>
        Dictionary<string, string> GetKeyValuesPair(string section);

        /// <summary>
        /// Reads keys values to a section
        /// </summary>
       List<string> GetKeyValues(string section);

        /// <summary>
        /// Read all section names from the current ini file
        /// </summary>
        List<string> GetSectionsA();

        /// <summary>
        /// Read all section names from the current ini file
        /// </summary>
        List<string> GetSectionsB();

        /// <summary>
        /// Reads a list of keys (values unreadable in this query) from a 'section'
        /// </summary>
        List<string> GetKeysOnly(string section);
    }
}
