using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// A statement sent to the database, kept with the time it ran and the context that sent it.
    /// </summary>
    public class LastRunStatementDto
    {
        public LastRunStatementDto(DateTime runDate, string context, string statement)
        {
            RunDate = runDate;
            Context = context;
            Statement = statement;
        }

        public DateTime RunDate { get; }
        public string Context { get; }
        public string Statement { get; }
    }
}
