/*
 * Adds or removes the period after middle initials in both the members and persons tables,
 * depending on the flag given to the constructor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    [ExcludeFromCodeCoverage]
    public class UpdateMiddleInitialCommand : DataCommandBase
    {
        private readonly bool _usePeriod;

        public UpdateMiddleInitialCommand(bool usePeriod)
        {
            _usePeriod = usePeriod;
        }

        public override IResult Execute()
        {
            try
            {
                string memberSql;
                string personSql;

                if (_usePeriod)
                {
                    // Only one-character initials change, so J becomes J., and an existing J. is
                    // not touched again.
                    memberSql = $"update members set mi = concat(mi, '.') where mi is not null and length(mi) = 1";
                    personSql = $"update persons set mi = concat(mi, '.') where mi is not null and length(mi) = 1";
                }
                else
                {
                    // replace removes every period, not only the last one: J. becomes J, and J.R.
                    // becomes JR.
                    memberSql = $"update members set mi = replace(mi, '.', '') where mi is not null and mi like '%.';";
                    personSql = $"update persons set mi = replace(mi, '.', '') where mi is not null and mi like '%.';";
                }

                // The two scripts run in order. If the second fails, the first has already run,
                // and the result is a DbError.
                ExecuteScript(memberSql, @"UpdateMiddleInitialCommand1");
                ExecuteScript(personSql, @"UpdateMiddleInitialCommand2");
            }
            catch (Exception ex)
            {
                return new DbError("Unable to update middle initials.", ex);
            }

            return new Ok();
        }
    }
}
