/*
 * Reads the website of either a member or a group (club), chosen by workspace type, and returns it
 * as a string in Ok. Query failures give a DbError.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    [ExcludeFromCodeCoverage]
    public class GetWebsiteCommand : DataCommandBase
    {
        private readonly Enum.WorkspaceTypeEnum _workspaceType;
        private readonly int _recordId;

        public GetWebsiteCommand(Enum.WorkspaceTypeEnum workspaceType, int recordId)
        {
            _workspaceType = workspaceType;
            _recordId = recordId;
        }

        [ExcludeFromCodeCoverage]
        public override IResult Execute()
        {
            var website = string.Empty;

            string sqlStatement;

            if (_workspaceType == Enum.WorkspaceTypeEnum.Members)
            {
                sqlStatement = $"select website from members where id = {_recordId}";
            }
            else if (_workspaceType == Enum.WorkspaceTypeEnum.GroupList)
            {
                sqlStatement = $"select club_website from clubs where id = {_recordId}";
            }
            else
            {
                // This throw sits outside the try, so any other workspace type reaches the caller
                // as an ApplicationException rather than a DbError.
                throw new ApplicationException($@"Invalid workspace type {_workspaceType} for website lookup.");
            }

            try
            {
                var ds = DataSvc.GetRawDataSet(GetType().Name, sqlStatement);

                if (ds.Tables.Count == 1)
                {
                    // A null website prints as an empty string. A missing record makes Rows[0]
                    // throw into the catch.
                    website = ds.Tables[0].Rows[0].ItemArray[0].ToString();
                }
            }
            catch (Exception ex)
            {
                return new DbError("Unable to determine website.", ex);
            }

            return new Ok(website);
        }
    }
}
