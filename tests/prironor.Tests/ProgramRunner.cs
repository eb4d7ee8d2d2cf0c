/*
 * Starts a program from the test assembly's folder under mono, with that folder as working
 * directory, and returns everything it wrote to standard output.
 */
using System.Diagnostics;
using System.IO;

namespace prironor.Tests
{
    /// <summary>Runs one of the suite's programs from bin/ under Mono, as a user starts it.</summary>
    internal static class ProgramRunner
    {
        public static string BinDir => Path.GetDirectoryName(typeof(ProgramRunner).Assembly.Location);

        public static string Run(string exe, string arguments, int timeoutMs = 60000)
        {
            var psi = new ProcessStartInfo("mono", $"\"{Path.Combine(BinDir, exe)}\" {arguments}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardInput = true,
                WorkingDirectory = BinDir
            };
            using (var process = Process.Start(psi))
            {
                process.StandardInput.Close();
                // The read starts before the wait so a program writing more than the pipe buffer
                // holds is not blocked.
                var output = process.StandardOutput.ReadToEndAsync();
                process.WaitForExit(timeoutMs);
                return output.Result;
            }
        }
    }
}
