/*
 * Looks for another document in bdata_doc with the same name, leaving out the document being
 * edited. It returns that other document's id in Ok, or Ok(0) when no other document uses the
 * name.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    public class GetExistingDocumentByNameCommand : DataCommandBase
    {
        private readonly int _currentDocumentId;
        private readonly string _documentName;

        public GetExistingDocumentByNameCommand(int currentDocumentId, string documentName)
        {
            _currentDocumentId = currentDocumentId;
            _documentName = documentName;
        }

        [ExcludeFromCodeCoverage]
        public override IResult Execute()
        {
            var err = $"Unable to determine if {_documentName} already exists.";

            try
            {
                var documentName = (_documentName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");

                // Leaving out _currentDocumentId lets a document keep its own name when saved
                // again. Because of limit 1, at most one clashing id comes back even when several
                // documents share the name.
                var sqlStatement = $"select id from bdata_doc where document_name = '{documentName}' and id <> {_currentDocumentId} limit 1";

                var ds = DataSvc.GetRawDataSet(GetType().Name, sqlStatement);

                if (ds.Tables.Count == 1)
                {
                    // A single row whose id does not parse falls through to the DbError below, not
                    // to Ok(0).
                    if (ds.Tables[0].Rows.Count == 1)
                    {
                        var val = ds.Tables[0].Rows[0].ItemArray[0].ToString();

                        if (int.TryParse(val, out var i))
                        {
                            return new Ok(i);
                        }
                    }
                    else
                    {
                        // No row at all means the name is free, reported as Ok(0).
                        return new Ok(0);
                    }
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
