/*
 * Imports items assigned to members. Each row becomes a MemberItemUsageDto keyed by a member, who
 * is resolved from the row's member display id column, and the DTO is saved through the data
 * service. InitializeMapper finds that column once. For each row, ResetForNewDataRow must run
 * before SetupRecordForDataRow, because setup writes into the DTO that the reset creates.
 * SaveDataRow uses the member resolved in setup and throws an ImportException when the update
 * fails.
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
    public class ImportMemberItemsFactory : ImportFactoryBase
    {
        [ImportingConstructor]
        public ImportMemberItemsFactory(IInputService inputSvc, IImportLookupService importLookupSvc, IImportLogHelper logHelper, IDataService dataSvc)
            : 
            base(inputSvc, importLookupSvc, logHelper, dataSvc)
        {
        }

        #region Private Properties

        /// <summary>
        /// If no column is mapped to the member display id, this stays at 0 or keeps its previous
        /// value.
        /// </summary>
        private int MemberIdColumnNbr { get; set; }
        private MemberItemUsageDto MemberItemData { get; set; }
        /// <summary>
        /// Holds the member resolved for the current row. It is null after reset until setup runs.
        /// </summary>
        private MemberIdForDisplayIdCommandResultsDto _memberFkDto;

        #endregion

        /// <summary>
        /// A lookup exception becomes a DbError result. An unmapped column still returns Ok.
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
            SetupMemberItemsRecord(columnDataList);
        }

        protected override void ResetForNewDataRow()
        {
            _memberFkDto = null;
            // A new DTO for every row keeps the previous row's values out of this save.
            MemberItemData = new MemberItemUsageDto();
        }

        protected override void SaveDataRow()
        {
            // This dereferences _memberFkDto, so setup must have run for the current row.
            LogSvc.WriteLog($"Saving item for {_memberFkDto.MemberName}.");

            var errTag = "Group Assigned Item Data";

            var result = DataSvc.Update(MemberItemData);
            if (result.IsError)
            {
                // Wraps the data service's message and exception in an ImportException, so the
                // failure is thrown.
                throw new ImportException($"Unable to save {errTag}. {result.Message}", result.Ex);
            }
        }

        protected override IDto GetTargetDtoForTable(ColumnAreaTable table)
        {
            if (table == ColumnAreaTable.MemberItem)
            {
                return MemberItemData;
            }

            // Any table other than MemberItem throws an ImportException.
            throw new ImportException($"Unknown target table {table} requested.");
        }

        private void SetupMemberItemsRecord(List<ImportRawColumnDataDto> columnDataList)
        {
            SetMemberItemDefaults();

            // The member id is found from the row's value at the mapped display id column.
            _memberFkDto = LookupSvc.GetMappedMemberId(columnDataList, MemberIdColumnNbr);
            MemberItemData.MemberId = _memberFkDto.MemberId;

            // Flags the display id column as handled, because its value was turned into MemberId.
            SetPreProcessedColumnNumber(MemberIdColumnNbr);
            MemberItemData.SetClean();
        }

        private void SetMemberItemDefaults()
        {
            // Uses local clock time at setup, so each row is stamped when it was prepared.
            MemberItemData.UpdatedDate = DateTime.Now;
        }
    }
}
