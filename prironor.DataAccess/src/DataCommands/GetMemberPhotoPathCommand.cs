/*
 * Reads the photo column of one member row by id and returns it as a string in Ok. A query failure
 * returns a DbError.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    [ExcludeFromCodeCoverage]
    public class GetMemberPhotoPathCommand : DataCommandBase
    {
        private readonly int _recordId;

        public GetMemberPhotoPathCommand(int recordId)
        {
            _recordId = recordId;
        }

        [ExcludeFromCodeCoverage]
        public override IResult Execute()
        {
            var photoPath = string.Empty;

            var sqlStatement =
                $"select photo from members where id = {_recordId}";

            try
            {
                var ds = DataSvc.GetRawDataSet(GetType().Name, sqlStatement);

                if (ds.Tables.Count == 1)
                {
                    // A null photo prints as an empty string. A missing member makes Rows[0] throw
                    // into the catch, while an unexpected table count leaves the empty default.
                    photoPath = ds.Tables[0].Rows[0].ItemArray[0].ToString();
                }
            }
            catch (Exception ex)
            {
                return new DbError("Unable to determine photo path.", ex);
            }

            return new Ok(photoPath);
        }
    }
}
