/*
 * Marks a preloaded member id as unused again. It finds the active, used row in
 * member_preloaded_id whose member_id equals the given value and saves it through DataSvc.Update
 * with IsUsed false. When no such row exists, or its id does not parse, nothing changes and Ok is
 * returned; failures give a DbError.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using prironor.DataAccess.Base;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Members;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    [ExcludeFromCodeCoverage]
    public class SetPreloadedIdUnusedCommand : DataCommandBase
    {
        private readonly string _preloadedIdValue;

        public SetPreloadedIdUnusedCommand(string preloadedIdValue)
        {
            _preloadedIdValue = preloadedIdValue;
        }

        [ExcludeFromCodeCoverage]
        public override IResult Execute()
        {
            try
            {
                // The value is matched against member_id as a quoted string, so backslashes and
                // single quotes are doubled first. The dto built below keeps the unescaped value.
                var preloadedIdValue = (_preloadedIdValue ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");

                var sqlStatement = $"select id from member_preloaded_id " +
                                   $"where member_id = '{preloadedIdValue}' " +
                                   $"and used_ind = 'Y' " +
                                   $"and active_ind = 'Y'";

                var preloadedId = 0;

                var ds = DataSvc.GetRawDataSet(GetType().Name, sqlStatement);

                // ReSharper disable once InvertIf
                if (ds.Tables.Count == 1 && ds.Tables[0].Rows.Count > 0)
                {
                    // With no matching row, this block is skipped and the command returns Ok.
                    var objVal = ds.Tables[0].Rows[0].ItemArray[0];

                    var notUsable = !int.TryParse(objVal.ToString(), out preloadedId);

                    if (notUsable)
                    {
                        // An unparseable id is treated as nothing to do rather than as an error.
                        return new Ok();
                    }
                }

                // preloadedId stays 0 unless a row parsed, so only a found, positive id reaches
                // the update.
                if (preloadedId > 0)
                {
                    var dto = new PreloadedMemberIdDto
                    {
                        PreloadedId = preloadedId, DisplayId = _preloadedIdValue, IsActive = true, IsUsed = false
                    };
                    // Both flags are set on the dto before it goes to DataSvc.Update, whose result
                    // is returned unchanged.
                    dto.IsLinkedToDatabase = true;
                    dto.IsDirty = true;

                    return DataSvc.Update(dto);
                }

                return new Ok();
            }
            catch (Exception ex)
            {
                return new DbError("Unable to set report as favorite.", ex);
            }
        }
    }
}
