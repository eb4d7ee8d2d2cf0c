/*
 * Imports rows that attach items to groups. Each row becomes a GroupItemUsageDto keyed by a group,
 * which is resolved from the row's group-name column, and the DTO is saved through the data
 * service. InitializeMapper locates that column once. For each row, ResetForNewDataRow must run
 * before SetupRecordForDataRow, because setup writes into the DTO that the reset creates.
 * SaveDataRow then reads the group found during setup, and a failed save is raised as an
 * ImportException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using prironor.Enum;
using prironor.Shared.DTOs.CommandResults;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.Import;
using prironor.Shared.Exceptions;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.Client.Common.Services.Import
{
    [Export]
    public class ImportGroupItemsFactory : ImportFactoryBase
    {
        [ImportingConstructor]
        public ImportGroupItemsFactory(IInputService inputSvc, IImportLookupService importLookupSvc, IImportLogHelper logHelper, IDataService dataSvc)
            : 
            base(inputSvc, importLookupSvc, logHelper, dataSvc)
        {
        }

        #region Private Properties

        /// <summary>
        /// If no column is mapped to the group name, this stays at 0 or keeps its previous value,
        /// and setup still reads the row at that index.
        /// </summary>
        private int GroupNameColumnNbr { get; set; }
        private GroupItemUsageDto GroupItemData { get; set; }
        /// <summary>
        /// Holds the group resolved for the current row. It is null between reset and setup, and
        /// SaveDataRow dereferences it for its log line.
        /// </summary>
        private GroupIdForNameCommandResultsDto _groupFkDto;

        #endregion

        /// <summary>
        /// An exception from the column lookup is returned as a DbError instead of being thrown. An
        /// unmapped group name is not reported as an error.
        /// </summary>
        protected override IResult InitializeMapper()
        {
            try
            {
                int? columnNbr;
                columnNbr = GetMappedColumnNumber(ColumnDetailEnum.GroupName);
                if (columnNbr != null)
                {
                    GroupNameColumnNbr = (int)columnNbr;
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
            SetupGroupItemsRecord(columnDataList);
        }

        protected override void ResetForNewDataRow()
        {
            _groupFkDto = null;
            // Creating a new DTO for every row keeps values from the previous row out of the next
            // save.
            GroupItemData = new GroupItemUsageDto();
        }

        protected override void SaveDataRow()
        {
            LogSvc.WriteLog($"Saving item for {_groupFkDto.GroupName}.");

            var errTag = "Group Assigned Item Data";

            var result = DataSvc.Update(GroupItemData);
            if (result.IsError)
            {
                // The data service's message and exception are wrapped in an ImportException, so a
                // failed update is thrown rather than returned.
                throw new ImportException($"Unable to save {errTag}. {result.Message}", result.Ex);
            }
        }

        protected override IDto GetTargetDtoForTable(ColumnAreaTable table)
        {
            // Only the group item table is served. Any other table throws an ImportException.
            if (table == ColumnAreaTable.GroupItem)
            {
                return GroupItemData;
            }

            throw new ImportException($"Unknown target table {table} requested.");
        }

        private void SetupGroupItemsRecord(List<ImportRawColumnDataDto> columnDataList)
        {
            SetGroupItemDefaults();

            // The lookup reads the group name at the mapped column and returns both the id and the
            // name. The name is kept for the save log.
            _groupFkDto = LookupSvc.GetMappedGroupIdAndName(columnDataList, GroupNameColumnNbr);
            GroupItemData.GroupId = _groupFkDto.GroupId;

            // Flags the group-name column as already handled, because its value has been turned
            // into GroupId here.
            SetPreProcessedColumnNumber(GroupNameColumnNbr);
            GroupItemData.SetClean();
        }

        private void SetGroupItemDefaults()
        {
            // Uses local clock time at setup, so each row is stamped when it was prepared.
            GroupItemData.UpdatedDate = DateTime.Now;
        }
    }
}
