/*
 * Reads the delete status id through the database function fn_GetDeleteStatus and returns it in
 * Ok. An unparseable value gives an AppError, while a failed query or an unexpected result shape
 * gives a DbError.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    public class GetDeleteStatusIdCommand : DataCommandBase
    {
        [ExcludeFromCodeCoverage]
        public override IResult Execute()
        {
            const string err = "Unable to find the (Delete) status ID in the database.";

            try
            {
                var sqlStatement = $"select fn_GetDeleteStatus()";

                var ds = DataSvc.GetRawDataSet(GetType().Name, sqlStatement);

                // ReSharper disable once InvertIf
                if (ds.Tables.Count == 1)
                {
                    var val = ds.Tables[0].Rows[0].ItemArray[0].ToString();

                    if (int.TryParse(val, out var i))
                    {
                        return new Ok(i);
                    }

                    // Reached when the function returns null or a non-number. A DBNull prints as
                    // an empty string, which int.TryParse rejects.
                    return new AppError("No (Delete) status was found in the database. This is a required system status. Please contact support.");
                }
            }
            catch (Exception ex)
            {
                return new DbError(err, ex);
            }

            return new DbError(err);
        }
    }
}
