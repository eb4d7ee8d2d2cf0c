/*
 * Provides small file-system utilities. These include a reader that splits records only at full
 * newline sequences, a delimiter guess taken from the extension or first line, temp-name and
 * extension helpers, and checks for locked files and writable folders. The wait loop relies on the
 * lock check, which polls by attempting an exclusive open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace prironor.Shared.Helpers {
    public static class FileHelper {
        /// <summary>
        /// this is a way to read a file that has a single line with Environment.NewLine wrapped returns 
        /// embedded within a char delimited line.  Used in importing open order files.
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static IEnumerable<string> ReadLinesWithEmbeddedReturns(this string filePath) {
            // Only the last character of the newline sequence triggers a check. A record ends only
            // where the buffer ends with the whole sequence, so a lone return inside a record
            // stays in it.
            var newLineMarker = Environment.NewLine.Last();
            var newLine = Environment.NewLine.ToCharArray();
            // StreamReader.Read returns -1 at end of stream, which casts to 65535.
            const char eof = (char)65535;

            using (StreamReader sr = new StreamReader(filePath)) {
                var sb = new StringBuilder();
                char c;
                while ((c = (char)sr.Read()) != eof) {
                    sb.Append(c);

                    if (c == newLineMarker && sb.ToString() is string s && s.EndsWith(Environment.NewLine)) {
                        yield return s.Trim(newLine);
                        sb.Clear();
                        // Each following record starts with a newline that Trim strips. As a
                        // result, a blank line between records is yielded as an empty string,
                        // while an empty tail at the end is dropped.
                        sb.Append(Environment.NewLine);
                    }
                }

                if (sb.Length > 0) {
                    var s = sb.ToString().Trim(newLine);
                    if (!string.IsNullOrEmpty(s)) { 
                        yield return s;
                    }
                }
            }

            
        }

        public static char? GuessDelimiter(string filePath) {
            if (string.IsNullOrEmpty(filePath)) {
                return null;
            }

            bool hasTab = false;
            bool hasComma;

            // The .csv check is case-sensitive, so other spellings fall through to reading the
            // first line.
            if (filePath.EndsWith(".csv")) {
                hasComma = true;
            } else {
                var firstLine = File.ReadLines(filePath).FirstOrDefault();

                if (string.IsNullOrEmpty(firstLine)) {
                    return null;
                }

                hasTab = firstLine.Contains("\t");
                // A tab wins over a comma when the first line holds both.
                hasComma = !hasTab && firstLine.Contains(",");
            }

            if (hasTab) return '\t';
            else if (hasComma) return ',';
            else return null;
        }

        public static string GetTempFileName(string extension) {
            var tempFilename = Path.GetRandomFileName();
            // Only builds a random name in the temp folder with the given extension; no file is
            // created.
            tempFilename = Path.Combine(Path.GetTempPath(), Path.ChangeExtension(tempFilename, extension));
            return tempFilename;
        }

        public static string GetFileExtensionWithoutDot(this string file) {
            var extension = Path.GetExtension(file);

            if (!string.IsNullOrEmpty(extension)) {
                // A path without an extension yields the empty string unchanged.
                extension = extension.Remove(0, 1); // remove the .
            }

            return extension;
        }

        // Only useful for testing if a process was done with a CSV.  If you open it in Excel, you know what you are doing and can deal with it.
        public static bool GetIsFileLocked(string file) {
            if (!File.Exists(file)) {
                return false;
            }

            try {
                FileInfo fi = new FileInfo(file);

                // Opening for read with FileShare.None fails with an IOException while another
                // handle is open. A missing file counts as unlocked, and other exception types
                // propagate.
                using (var stream = fi.Open(FileMode.Open, FileAccess.Read, FileShare.None)) {
                    stream.Close();
                }
            }
            catch (IOException) {
                //file is locked
                return true;
            }

            return false;
        }

        public static bool WaitForFileUnlock(string file, int seconds = 5) {
            var end = DateTime.Now.AddSeconds(seconds);

            // Polls every half second until the file is unlocked or the deadline passes. The
            // result comes from one more check after the loop.
            while (GetIsFileLocked(file) && DateTime.Now < end) { System.Threading.Thread.Sleep(500);}

            return !GetIsFileLocked(file);
        }

        public static bool IsFolderWritable(string folder) {
            if (!Directory.Exists(folder)) {
                return false;
            }

            var file = Path.Combine(folder, "WritableTest.txt");

            try {
                // File.Create truncates any file already named WritableTest.txt, and the finally
                // block deletes it whatever the outcome. A failed delete is ignored.
                File.Create(file).Close();

                return true;
            } catch (Exception) {
                return false;
            } finally {
                if (File.Exists(file)) {
                    try {
                        File.Delete(file);
                    } catch (Exception) {
                        // Nothing to do but ignore.
                    }
                }
            }
        }
    }
}
