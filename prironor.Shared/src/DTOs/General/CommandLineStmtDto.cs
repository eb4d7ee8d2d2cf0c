using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.General
{
    /// <summary>
    /// One command line to run: the program (statement) and its arguments.
    /// </summary>
    public class CommandLineStmtDto
    {
        public CommandLineStmtDto(string stmt, string arg)
        {
            Stmt = stmt;
            Arg = arg;
        }

        public string Stmt { get; }
        public string Arg { get; }
    }
}
