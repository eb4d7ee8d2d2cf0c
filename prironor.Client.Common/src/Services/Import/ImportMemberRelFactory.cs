/*
 * Imports relationships between pairs of members. Each row holds two member display ids, and both
 * are resolved to members to build one MemberRelDto. The relationship type comes from the lookup
 * default. InitializeMapper locates both columns. For each row, ResetForNewDataRow creates the DTO
 * and clears both members before SetupRecordForDataRow fills them. SaveDataRow logs both member
 * names and throws an ImportException if the update fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using prironor.Enum;
using prironor.Shared.DTOs.CommandResults;
using prironor.Shared.DTOs.Import;
using prironor.Shared.DTOs.Members;
using prironor.Shared.Exceptions;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.Client.Common.Services.Import
{
    [Export]
    public class ImportMemberRelFactory : ImportFactoryBase
    {
        [ImportingConstructor]
        public ImportMemberRelFactory(IInputService inputSvc, IImportLookupService importLookupSvc, IImportLogHelper logHelper, IDataService dataSvc)
            : 
            base(inputSvc, importLookupSvc, logHelper, dataSvc)
        {
        }

        #region Private Properties

        private int MemberIdColumnNbr { get; set; }
        /// <summary>
        /// This is only set when the main member column is mapped. Otherwise it stays at 0 or keeps
        /// its previous value.
        /// </summary>
        private int AssociatedMemberIdColumnNumber { get; set; }
        private MemberRelDto RelData { get; set; }
        private MemberIdForDisplayIdCommandResultsDto _memberFkDto;
        /// <summary>
        /// Holds the second member of the pair for the current row. It is null between reset and
        /// setup.
        /// </summary>
        private MemberIdForDisplayIdCommandResultsDto _associatedMemberFkDto;

        #endregion

        /// <summary>
        /// The associated-member column is looked up only after the member column is found. Without
        /// the first column, neither number is set. Any exception is returned as a DbError.
        /// </summary>
        protected override IResult InitializeMapper()
        {
            try
            {
                int? columnNbr;
                columnNbr = GetMappedColumnNumber(ColumnDetailEnum.MemberDisplayId);
                if (columnNbr != null)
                {
                    MemberIdColumnNbr = (int)columnNbr;
                    columnNbr = GetMappedColumnNumber(ColumnDetailEnum.AssociatedMemberDisplayId);
                    if (columnNbr != null)
                    {
                        AssociatedMemberIdColumnNumber = (int)columnNbr;
                    }
                }
            }
            catch (Exception e)
            {
                return new DbError(e);
            }

            return new Ok();
        }

        protected override void SetupRecordForDataRow(List<ImportRawColumnDataDto> columnDataList)
        {
            SetupRelRecord(columnDataList);
        }

        protected override void ResetForNewDataRow()
        {
            _memberFkDto = null;
            _associatedMemberFkDto = null;
            // A new MemberRelDto for every row keeps the previous pair's ids out of this save.
            RelData = new MemberRelDto();
        }

        protected override void SaveDataRow()
        {
            // Both resolved members are dereferenced here, so setup must have run for the current
            // row.
            LogSvc.WriteLog($"Saving association between \"{_memberFkDto.MemberName}\" and " +
                $"\"{_associatedMemberFkDto.MemberName}\"");

            var errTag = "Associated Member Data";

            var result = DataSvc.Update(RelData);
            if (result.IsError)
            {
                throw new ImportException($"Unable to save {errTag}. {result.Message}", result.Ex);
            }
        }

        protected override IDto GetTargetDtoForTable(ColumnAreaTable table)
        {
            if (table == ColumnAreaTable.MemberRel)
            {
                return RelData;
            }

            // Only the MemberRel table is served. Any other table throws an ImportException.
            throw new ImportException($"Unknown target table {table} requested.");
        }

        private void SetupRelRecord(List<ImportRawColumnDataDto> columnDataList)
        {
            SetRelDefaults();

            // Both lookups read the same row, each at its own column. The first gives MemberId and
            // the second gives MemberIdRel.
            _memberFkDto = LookupSvc.GetMappedMemberId(columnDataList, MemberIdColumnNbr);
            _associatedMemberFkDto = LookupSvc.GetMappedMemberId(columnDataList, AssociatedMemberIdColumnNumber);
            RelData.MemberId = _memberFkDto.MemberId;
            RelData.MemberIdRel = _associatedMemberFkDto.MemberId;
            // The associated member's name is also copied onto the DTO along with the id.
            RelData.MemberIdRelFullName = _associatedMemberFkDto.MemberName;

            // Both id columns are flagged as handled, because their values became the two member
            // ids.
            SetPreProcessedColumnNumber(MemberIdColumnNbr);
            SetPreProcessedColumnNumber(AssociatedMemberIdColumnNumber);
        }

        private void SetRelDefaults()
        {
            // The relationship type default is applied only when the lookup table has one.
            // Otherwise RelTypeId keeps the DTO's initial value.
            var lookupDto = LookupSvc.GetLookupTableDefault(ImportLookupTable.RelationshipType);
            if (lookupDto != null)
            {
                RelData.RelTypeId = lookupDto.Id;
            }
        }
    }
}
