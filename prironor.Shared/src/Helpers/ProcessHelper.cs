using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using NLog;
using prironor.Shared.Services;

namespace prironor.Shared.Helpers {
    /// <summary>
    /// Starts other programs: documents and web pages in the program the desktop associates with
    /// them, and the database server tools without a window.
    /// </summary>
    public static class ProcessHelper {
        private static readonly ILogger Log = LogManager.GetLogger(ApplicationService.ApplicationLogName);

        /// <summary>
        /// A process, not yet started, that opens the file with its associated program (or runs
        /// it, when it is a program).
        /// </summary>
        public static Process CreateFileOpenProcess(string file) {
            // On Linux Mono's shell execute runs the file itself: a document (not a program) opens
            // through the desktop's xdg-open.
            if (Environment.OSVersion.Platform == PlatformID.Unix && !string.Equals(Path.GetExtension(file), ".exe", StringComparison.OrdinalIgnoreCase))
                return new Process { StartInfo = new ProcessStartInfo("xdg-open", "\"" + file + "\"") { UseShellExecute = false } };
            return CreateFileOpenProcess(file, null);
        }

        public static Process CreateFileOpenProcess(string file, string arguments) {
            return new Process {
                StartInfo = new ProcessStartInfo(file) {
                    Arguments = arguments ?? string.Empty,
                    UseShellExecute = true,
                    WorkingDirectory = Path.GetDirectoryName(Path.GetFullPath(file)) ?? string.Empty
                }
            };
        }

        /// <summary>
        /// A process, not yet started, that opens the address in the default browser (on Linux
        /// through the desktop's xdg-open, which Mono's shell execute does not start; xdg-open
        /// takes an address with no scheme, as users type it, for a file: it is given http://).
        /// </summary>
        public static Process CreateUriOpenProcess(string uri) {
            return new Process {
                StartInfo = Environment.OSVersion.Platform == PlatformID.Unix
                    ? new ProcessStartInfo("xdg-open", "\"" + (uri.Contains("://") ? uri : "http://" + uri) + "\"") { UseShellExecute = false }
                    : new ProcessStartInfo(uri) { UseShellExecute = true }
            };
        }

        /// <summary>
        /// Runs fileName from directory (or from the search path when it is not there) without a
        /// window and waits for it. Arguments that redirect input or output (&lt; or &gt;) run
        /// through the system shell. True when the program ended within timeoutSeconds.
        /// </summary>
        public static bool RunHiddenProcessAndWait(string fileName, string directory, string arguments, int timeoutSeconds) {
            using (Process process = new Process { StartInfo = CreateHiddenStartInfo(fileName, directory, arguments) }) {
                process.Start();

                if (process.WaitForExit(timeoutSeconds * 1000)) {
                    Log.Debug($"{fileName} exited with code {process.ExitCode}.");
                    return true;
                }

                Log.Warn($"{fileName} did not finish within {timeoutSeconds} seconds.");
                return false;
            }
        }

        /// <summary>
        /// Starts a long-running program (the database server) without a window and without
        /// waiting for it to end. True once it is seen running, within 10 seconds.
        /// </summary>
        public static bool RunHiddenShellProcess(string processName, string processPath, string arguments) {
            Process process = new Process { StartInfo = CreateHiddenStartInfo(processName, processPath, arguments) };

            if (!process.Start()) {
                return false;
            }

            string name = Path.GetFileNameWithoutExtension(processName);

            for (int waited = 0; waited < 10000; waited += 250) {
                if (process.HasExited) {
                    Log.Warn($"{processName} ended at once with code {process.ExitCode}.");
                    return false;
                }

                if (Process.GetProcessesByName(name).Any()) {
                    return true;
                }

                Thread.Sleep(250);
            }

            return false;
        }

        private static ProcessStartInfo CreateHiddenStartInfo(string fileName, string directory, string arguments) {
            string program = string.IsNullOrEmpty(directory) ? fileName : Path.Combine(directory, fileName);

            // Tools named without a path or extension are found on the search path (the .exe
            // suffix exists only on Windows).
            if (!File.Exists(program) && !File.Exists(program + ".exe")) {
                program = fileName;
            }

            var startInfo = new ProcessStartInfo {
                UseShellExecute = false,
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                WorkingDirectory = Directory.Exists(directory) ? directory : Environment.CurrentDirectory
            };

            if ((arguments ?? string.Empty).IndexOfAny(new[] { '<', '>' }) >= 0) {
                bool isWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;
                startInfo.FileName = isWindows ? "cmd.exe" : "/bin/sh";
                startInfo.Arguments = isWindows
                    ? $"/C \"\"{program}\" {arguments}\""
                    : $"-c \"{("'" + program + "' " + arguments).Replace("\"", "\\\"")}\"";
            }
            else {
                startInfo.FileName = program;
                startInfo.Arguments = arguments ?? string.Empty;
            }

            return startInfo;
        }
    }
}
