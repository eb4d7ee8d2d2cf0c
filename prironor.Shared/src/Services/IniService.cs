/*
 * Every public call rereads the whole file into a list of lines and locates the section header and
 * entry lines by index. A write edits that list and rewrites the whole file. The file on disk is
 * therefore the only state between calls; nothing is cached. The read-modify-write of calls on
 * this instance is serialized by one lock. Path must be set through SetIniFile before use; until
 * then every read sees an empty file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Text;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Services;

namespace prironor.Shared.Services
{
    /// <summary>
    /// Reads and writes INI files (mt.ini, and mtsrv.ini, which is also the database server's option
    /// file) in managed code. Section and key names compare without case; a value is trimmed and
    /// loses one pair of surrounding quotes; lines starting with ';' or '#' are comments. A key
    /// without '=' (a server option such as skip-name-resolve) reads as an empty value. Writing
    /// changes only the line of the key, so comments and order are kept. A missing key or file
    /// reads as an empty string.
    /// </summary>
    [Export(typeof(IIniService))]
    public class IniService : MtServiceBase, IIniService
    {
        #region Fields

        /// <summary>
        /// UTF-8 with no byte order mark, so a rewritten file does not gain one.
        /// </summary>
        private static readonly Encoding FileEncoding = new UTF8Encoding(false);
        /// <summary>
        /// Shared by every public method. The section readers take it through GetEntryLines.
        /// </summary>
        private readonly object _fileLock = new object();

        #endregion

        #region IIniService

        public string Path { get; private set; }

        public void SetIniFile(string iniFile)
        {
            Path = iniFile;
        }

        public string ReadValue(string section, string key)
        {
            lock (_fileLock)
            {
                List<string> lines = ReadLines();
                int index = FindKeyLine(lines, section, key);

                // A negative index covers both a missing section and a missing key within it.
                return index < 0 ? string.Empty : ParseValue(lines[index]);
            }
        }

        /// <summary>
        /// A null value removes the key. A missing section is added at the end of the file, a
        /// missing key after the last entry of its section, and a missing file is created.
        /// </summary>
        public void WriteValue(string section, string key, string value)
        {
            lock (_fileLock)
            {
                List<string> lines = ReadLines();
                int index = FindKeyLine(lines, section, key);

                // The file is rewritten even when nothing changed. A null value for a missing key
                // writes the lines back unchanged, and creates an empty file if none existed.
                if (index >= 0)
                {
                    if (value == null)
                    {
                        lines.RemoveAt(index);
                    }
                    else
                    {
                        // The whole line is replaced. Original spacing, quotes and anything else
                        // on it are lost, and the key takes the caller's spelling; "Timeout = 30"
                        // becomes "timeout=45" when the key is passed as "timeout".
                        lines[index] = key + "=" + value;
                    }
                }
                else if (value != null)
                {
                    int sectionLine = FindSectionLine(lines, section);

                    if (sectionLine < 0)
                    {
                        // Adds a blank separator line only when the file does not already end with
                        // one.
                        if (lines.Count > 0 && lines[lines.Count - 1].Trim().Length > 0)
                        {
                            lines.Add(string.Empty);
                        }

                        lines.Add("[" + section + "]");
                        lines.Add(key + "=" + value);
                    }
                    else
                    {
                        // LastEntryLine returns the header index when the section has no entries,
                        // so the key goes straight under the header. With a header at 4, entries
                        // at 5 and 6, a comment at 7 and the next header at 8, the key goes in at
                        // 7, ahead of the trailing comment.
                        lines.Insert(LastEntryLine(lines, sectionLine) + 1, key + "=" + value);
                    }
                }

                WriteLines(lines);
            }
        }

        /// <summary>
        /// Replaces the whole section with the pairs in keyvalues ("key=value" entries separated
        /// by NUL characters or line breaks).
        /// </summary>
        public void WriteAllSection(string section, string keyvalues)
        {
            lock (_fileLock)
            {
                List<string> lines = ReadLines();
                // Entries are split on NUL, CR and LF, and whitespace-only ones are dropped. They
                // are written as given, not parsed or trimmed. A null keyvalues empties the
                // section.
                List<string> entries = (keyvalues ?? string.Empty)
                                       .Split(new[] { '\0', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                                       .Where(e => e.Trim().Length > 0)
                                       .ToList();

                int sectionLine = FindSectionLine(lines, section);

                if (sectionLine < 0)
                {
                    if (lines.Count > 0 && lines[lines.Count - 1].Trim().Length > 0)
                    {
                        lines.Add(string.Empty);
                    }

                    lines.Add("[" + section + "]");
                    lines.AddRange(entries);
                }
                else
                {
                    int end = SectionEnd(lines, sectionLine);
                    lines.RemoveRange(sectionLine + 1, end - sectionLine - 1);
                    lines.InsertRange(sectionLine + 1, entries);
                }

                WriteLines(lines);
            }
        }

        /// <summary>
        /// Keys compare without case, so "Port" and "port" count as the same key.
        /// </summary>
        public Dictionary<string, string> GetKeyValuesPair(string section)
        {
            var pairs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            foreach (string line in GetEntryLines(section))
            {
                // ParseKey trims the key, so a key written with spaces around it still matches.
                string key = ParseKey(line);

                // As with a lookup by key, the first entry of a repeated key wins.
                if (!pairs.ContainsKey(key))
                {
                    pairs.Add(key, ParseValue(line));
                }
            }

            return pairs;
        }

        /// <summary>
        /// The section's entries as "key=value" strings.
        /// </summary>
        public List<string> GetKeyValues(string section)
        {
            // Rebuilt from the parsed parts, so spacing and one pair of quotes are dropped: a =
            // "x" comes back as a=x. A line without '=' comes back as key=.
            return GetEntryLines(section).Select(l => ParseKey(l) + "=" + ParseValue(l)).ToList();
        }

        /// <summary>
        /// Every header in file order; a repeated section name appears once per header.
        /// </summary>
        public List<string> GetSectionsA()
        {
            lock (_fileLock)
            {
                return ReadLines().Where(IsSectionLine).Select(SectionName).ToList();
            }
        }

        /// <summary>
        /// Returns exactly the same list as GetSectionsA.
        /// </summary>
        public List<string> GetSectionsB()
        {
            return GetSectionsA();
        }

        /// <summary>
        /// Keeps repeated keys and their order, unlike GetKeyValuesPair.
        /// </summary>
        public List<string> GetKeysOnly(string section)
        {
            return GetEntryLines(section).Select(ParseKey).ToList();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// A missing file reads as no lines, so callers treat it as empty rather than an error.
        /// </summary>
        private List<string> ReadLines()
        {
            if (string.IsNullOrEmpty(Path) || !File.Exists(Path))
            {
                return new List<string>();
            }

            return File.ReadAllLines(Path, FileEncoding).ToList();
        }

        private void WriteLines(List<string> lines)
        {
            // Spelled out in full because the Path property hides the System.IO.Path class here.
            // Creating the directory first lets a write to a new folder succeed.
            string directory = System.IO.Path.GetDirectoryName(Path);

            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }

            File.WriteAllLines(Path, lines, FileEncoding);
        }

        private List<string> GetEntryLines(string section)
        {
            lock (_fileLock)
            {
                List<string> lines = ReadLines();
                int sectionLine = FindSectionLine(lines, section);

                if (sectionLine < 0)
                {
                    return new List<string>();
                }

                return lines.Skip(sectionLine + 1)
                            .Take(SectionEnd(lines, sectionLine) - sectionLine - 1)
                            .Where(IsEntryLine)
                            .ToList();
            }
        }

        private static int FindSectionLine(List<string> lines, string section)
        {
            // The first matching header wins, so later headers with the same name are never read
            // or written.
            return lines.FindIndex(l => IsSectionLine(l) && string.Equals(SectionName(l), section, StringComparison.OrdinalIgnoreCase));
        }

        private static int FindKeyLine(List<string> lines, string section, string key)
        {
            int sectionLine = FindSectionLine(lines, section);

            if (sectionLine < 0)
            {
                return -1;
            }

            int end = SectionEnd(lines, sectionLine);

            for (int i = sectionLine + 1; i < end; i++)
            {
                if (IsEntryLine(lines[i]) && string.Equals(ParseKey(lines[i]), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// The index of the next section header, or the line count.
        /// </summary>
        private static int SectionEnd(List<string> lines, int sectionLine)
        {
            // Searching starts just after the header, so the header itself never counts as the
            // end.
            int next = lines.FindIndex(sectionLine + 1, IsSectionLine);
            return next < 0 ? lines.Count : next;
        }

        /// <summary>
        /// Returns sectionLine itself when the section has no entry lines.
        /// </summary>
        private static int LastEntryLine(List<string> lines, int sectionLine)
        {
            int last = sectionLine;
            int end = SectionEnd(lines, sectionLine);

            for (int i = sectionLine + 1; i < end; i++)
            {
                if (IsEntryLine(lines[i]))
                {
                    last = i;
                }
            }

            return last;
        }

        private static bool IsSectionLine(string line)
        {
            string trimmed = line.Trim();
            // A line needs '[' at its start and a ']' somewhere after it. Text after the ']' is
            // ignored, and "[]" counts as a section with an empty name.
            return trimmed.StartsWith("[") && trimmed.IndexOf(']') > 0;
        }

        private static string SectionName(string line)
        {
            string trimmed = line.Trim();
            // The name is the text between '[' and the first ']', trimmed: "[ client ] x" gives
            // "client".
            return trimmed.Substring(1, trimmed.IndexOf(']') - 1).Trim();
        }

        private static bool IsEntryLine(string line)
        {
            string trimmed = line.Trim();
            // A comment must start the trimmed line. A ';' or '#' later on stays part of the
            // value.
            return trimmed.Length > 0 && !trimmed.StartsWith(";") && !trimmed.StartsWith("#") && !IsSectionLine(trimmed);
        }

        private static string ParseKey(string line)
        {
            int equals = line.IndexOf('=');
            // The key is the text before the first '='; a line with no '=' is entirely key.
            return (equals < 0 ? line : line.Substring(0, equals)).Trim();
        }

        private static string ParseValue(string line)
        {
            int equals = line.IndexOf('=');

            if (equals < 0)
            {
                return string.Empty;
            }

            string value = line.Substring(equals + 1).Trim();

            // Strips quotes only when both ends hold the same quote character, and only one pair:
            // 'abc' gives abc, while "abc' is left unchanged.
            if (value.Length >= 2 && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
            {
                value = value.Substring(1, value.Length - 2);
            }

            return value;
        }

        #endregion
    }
}
