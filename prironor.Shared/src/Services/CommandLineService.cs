/*
 * Runs external commands through Process in three ways: one command with its stderr captured, a
 * list of commands written into a single cmd.exe through stdin, or one command started through the
 * shell. The public methods only pick the requestAdmin flag, which sets Verb to "runas" or empty,
 * and pass the work to the three private runners. Captured error text comes back through the ref
 * errorText parameter. The boolean result only tells whether Process.Start reported a started
 * process, not whether the command itself worked.
 */
namespace prironor.Shared.Services
{
    #region [ Using ]

    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Diagnostics;
    using System.IO;
    using DTOs.General;
    using Interfaces.Services;

    #endregion

    /// <summary>
    /// Exported to MEF under ICommandLineService, so importers receive it through that interface.
    /// </summary>
    [Export( typeof(ICommandLineService))]
    public class CommandLineService : ICommandLineService
    {
        #region ------------- Public Methods --------------------------------

        /// <summary>
        /// After the call, errorText holds the command's stderr, or null when that text mentions a
        /// warning and includeWarnings is false.
        /// </summary>
        public bool RunAdminCommandLine(CommandLineStmtDto stmt, bool includeWarnings, ref string errorText)
        {
            return RunCommandLine(stmt, true, includeWarnings, ref errorText);
        }

        /// <summary>
        /// The statements run in list order inside one cmd.exe. An empty list still starts cmd.exe,
        /// with nothing written to it.
        /// </summary>
        public bool RunAdminCommandLine(List<CommandLineStmtDto> stmtList, bool includeWarnings, ref string errorText)
        {
            return RunCommandLineList(stmtList, true, includeWarnings , ref errorText);
        }

        public bool RunStandardCommandLine(CommandLineStmtDto stmt, bool includeWarnings, ref string errorText)
        {
            return RunCommandLine(stmt, false, includeWarnings, ref errorText);
        }

        /// <summary>
        /// Starts the command through the shell without waiting for it, and no output is captured.
        /// </summary>
        public bool RunAdminCommandShell(CommandLineStmtDto stmt)
        {
            return RunCommandShell(stmt, true);
        }

        public bool RunStandardCommandShell(CommandLineStmtDto stmt)
        {
            return RunCommandShell(stmt, false);
        }

        #endregion

        #region ------------- Private Members -------------------------------

        /// <summary>
        /// errorText is assigned only when the process starts; if Start returns false, the caller's
        /// value is left unchanged.
        /// </summary>
        private bool RunCommandLine(CommandLineStmtDto stmt, bool requestAdmin, bool includeWarnings, ref string errorText)
        {
            ProcessStartInfo processStartInfo;

            // With no argument string, the one-argument constructor is used.
            if (string.IsNullOrEmpty(stmt.Arg))
            {
                processStartInfo = new ProcessStartInfo(stmt.Stmt)
                {
                    RedirectStandardError = true,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    Verb = requestAdmin ? "runas" : ""
                };
            }
            else
            {
                processStartInfo = new ProcessStartInfo(stmt.Stmt, stmt.Arg)
                {
                    RedirectStandardError = true,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    Verb = requestAdmin ? "runas" : ""
                };
            }

            var proc = new Process
            {
                StartInfo = processStartInfo
            };

            // Once the process has started, its stderr is read to the end and the process is
            // awaited.
            var success = proc.Start();

            if (success)
            {
                // Stderr is read to its end before WaitForExit. Reading first keeps the child from
                // blocking on a full stderr pipe while this thread waits for it to exit.
                errorText = proc.StandardError.ReadToEnd();
                proc.WaitForExit();

                // Empty stderr leaves errorText as an empty string, not null. With includeWarnings
                // false, "Warning: file skipped" becomes null.
                if (!string.IsNullOrEmpty(errorText))
                {
                    // Any error text containing "warning", in any case, is dropped entirely unless
                    // warnings are requested.
                    var containsWarning = errorText.ToLower().Contains("warning");

                    if (containsWarning && !includeWarnings)
                        errorText = null;
                }
            }

            return success;
        }

        /// <summary>
        /// errorText keeps whatever value the caller passed unless a write fails. The warning
        /// filter at the end applies to that kept value as well.
        /// </summary>
        private bool RunCommandLineList(List<CommandLineStmtDto> stmtList, bool requestAdmin, bool includeWarnings, ref string errorText)
        {
            // Statements are piped one per line into a single cmd.exe, so they run in that order
            // in one shell and share its state.
            var processStartInfo = new ProcessStartInfo("cmd.exe")
            {
                RedirectStandardError = true,
                RedirectStandardInput = true,
                UseShellExecute = false,
                CreateNoWindow = true,
                Verb = requestAdmin ? "runas" : ""
            };

            var proc = new Process
            {
                StartInfo = processStartInfo
            };

            bool success = proc.Start();

            if (success)
            {
                try
                {
                    // Disposing the writer closes stdin, which lets cmd.exe run the queued lines
                    // and exit. The process is not awaited, and its stderr is never read here.
                    using (StreamWriter sw = proc.StandardInput)
                    {
                        // When the stdin stream cannot be written, no statements are sent and
                        // cmd.exe only sees its input close.
                        if (sw.BaseStream.CanWrite)
                        {
                            foreach (var stmt in stmtList)
                            {
                                // A statement with an argument is written as "Stmt Arg", joined by
                                // one space. A statement without one writes Stmt alone, or an
                                // empty line when Stmt is null.
                                if (!string.IsNullOrEmpty(stmt.Arg))
                                    sw.WriteLine(stmt.Stmt + " " + stmt.Arg);
                                else
                                    sw.WriteLine(stmt.Stmt ?? "");
                            }
                        }
                    }
                }
                catch (IOException ex)
                {
                    // Only write failures on the pipe end up in errorText; errors from the
                    // commands themselves are not captured.
                    errorText = ex.GetBaseException().Message;
                }
            }

            if (!string.IsNullOrEmpty(errorText))
            {
                var containsWarning = errorText.ToLower().Contains("warning");

                if (containsWarning && !includeWarnings)
                    errorText = null;
            }

            return success;
        }

        /// <summary>
        /// Shell execution lets the target be opened by file association as well as run as an exe.
        /// No stream is redirected, and the process is not awaited.
        /// </summary>
        private bool RunCommandShell(CommandLineStmtDto stmt, bool requestAdmin)
        {
            ProcessStartInfo processStartInfo;

            if (string.IsNullOrEmpty(stmt.Arg))
            {
                processStartInfo = new ProcessStartInfo(stmt.Stmt)
                {
                    UseShellExecute = true,
                    Verb = requestAdmin ? "runas" : ""
                };
            }
            else
            {
                processStartInfo = new ProcessStartInfo(stmt.Stmt, stmt.Arg)
                {
                    UseShellExecute = true,
                    Verb = requestAdmin ? "runas" : ""
                };
            }

            var proc = new Process
            {
                StartInfo = processStartInfo
            };
            // With shell execution, Start can return false even without an error, when the request
            // is handled without a new process being started.
            return proc.Start();
        }

        #endregion
    }
}
