/*
 * Runs command-line statements in admin mode or standard mode. The CommandLine methods return a
 * bool, take an includeWarnings flag and pass error text back by ref. The admin form also accepts
 * a list of statements. The CommandShell variants take one statement and return only a bool.
 */
using System.Collections.Generic;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Interfaces.Services {
    public interface ICommandLineService {
        bool RunAdminCommandLine(List<CommandLineStmtDto> stmtList, bool includeWarnings, ref string errorText);
        bool RunAdminCommandLine(CommandLineStmtDto stmt, bool includeWarnings, ref string errorText);
        bool RunStandardCommandLine(CommandLineStmtDto stmt, bool includeWarnings, ref string errorText);
        bool RunAdminCommandShell(CommandLineStmtDto stmt);
        bool RunStandardCommandShell(CommandLineStmtDto stmt);
    }
}
