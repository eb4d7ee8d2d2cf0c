/*
 * Loads the stored binary content of a document by its id and writes it into BlobData on the dto
 * passed to the constructor. It returns that same dto instance in Ok, so the caller's object is
 * changed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Documents;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    public class GetSavedDocumentDataCommand : DataCommandBase
    {
        private readonly DocumentDto _documentDto;

        public GetSavedDocumentDataCommand(DocumentDto dto)
        {
            _documentDto = dto;
        }

        [ExcludeFromCodeCoverage]
        public override IResult Execute()
        {
            try
            {
                var sqlStatement = $"select document_data from bdata_doc where id = {_documentDto.BdataDocumentId}";

                var ds = DataSvc.GetRawDataSet(nameof(GetSavedDocumentDataCommand), sqlStatement);

                // ReSharper disable once InvertIf
                if (ds.Tables.Count == 1)
                {
                    var objVal = ds.Tables[0].Rows[0].ItemArray[0];
                    // The cast throws when the column is null or not a byte array, which ends in
                    // the DbError. An unexpected table count returns the dto with BlobData
                    // untouched.
                    _documentDto.BlobData = (byte[])objVal;
                }
            }
            catch (Exception ex)
            {
                return new DbError($"Unable to retrieve document for ID {_documentDto.BdataDocumentId}", ex);
            }

            return new Ok(_documentDto);
        }
    }
}
