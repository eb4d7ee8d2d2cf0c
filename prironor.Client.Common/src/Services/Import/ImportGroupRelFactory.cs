/*
 * Turns each imported data row into a member-to-group association and saves it. InitializeMapper
 * resolves the group name and member id column numbers once and loads no defaults. For each row,
 * ResetForNewDataRow creates a fresh MemberGroupRelDto and clears the cached lookups,
 * SetupRecordForDataRow resolves the member and group and fills in the association, and
 * SaveDataRow writes it.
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
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.Client.Common.Services.Import
{
    [Export]
    public class ImportGroupRelFactory : ImportFactoryBase
    {
        private int GroupNameColumnNbr { get; set; }
        private int MemberIdColumnNbr { get; set; }
        private MemberGroupRelDto RelData { get; set; }
        private GroupIdForNameCommandResultsDto _groupFkDto;
        private MemberIdForDisplayIdCommandResultsDto _memberFkDto;


        [ImportingConstructor]
        public ImportGroupRelFactory(IInputService inputSvc, IImportLookupService importLookupSvc, IImportLogHelper logHelper, IDataService dataSvc)
            : base(inputSvc, importLookupSvc, logHelper, dataSvc)
        {
        }


        protected override prironor.Shared.Interfaces.Exceptions.IResult InitializeMapper()
        {
            try
            {
                int? columnNumber = GetMappedColumnNumber(ColumnDetailEnum.GROUPNAME);
                if (columnNumber != null)
                {
                    GroupNameColumnNbr = columnNumber.Value;
                    // As in the activity attendance mapper, the member id column is only resolved
                    // when a group name column is mapped; an unmapped column keeps the number 0.
                    columnNumber = GetMappedColumnNumber(ColumnDetailEnum.MEMBERID);
                    if (columnNumber != null)
                    {
                        MemberIdColumnNbr = columnNumber.Value;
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
            _groupFkDto = null;
            RelData = new MemberGroupRelDto();
        }

        protected override void SaveDataRow()
        {
            // The log line reads the cached lookups, which are null after a reset until
            // SetupRecordForDataRow has run for this row.
            LogSvc.WriteLog(
                "Saving association between \"" + _groupFkDto.GroupName + "\" and \"" + _memberFkDto.MemberName + "\"");
            var targetTable = "Group Member Data";
            var result = DataSvc.Update(RelData);
            if (result.IsError)
            {
                throw new ImportException("Unable to save " + targetTable + ". " + result.Message, result.Ex);
            }
        }

        protected override IDto GetTargetDtoForTable(ColumnAreaTable table)
        {
            if (table == ColumnAreaTable.GROUPMEMBER)
            {
                return RelData;
            }

            // Any table other than GROUPMEMBER raises an ImportException.
            throw new ImportException($"Unknown target table {table} requested.");
        }

        private void SetupRelRecord(List<ImportRawColumnDataDto> columnDataList)
        {
            _memberFkDto = LookupSvc.GetMappedMemberId(columnDataList, MemberIdColumnNbr);
            _groupFkDto = LookupSvc.GetMappedGroupIdAndName(columnDataList, GroupNameColumnNbr);
            RelData.MemberId = _memberFkDto.MemberId;
            // The group's id and name are stored in the ClubId and ClubIdName fields.
            RelData.ClubId = _groupFkDto.GroupId;
            RelData.ClubIdName = _groupFkDto.GroupName;
            // Both columns are passed to SetPreProcessedColumnNumber only after their values have
            // been resolved.
            SetPreProcessedColumnNumber(MemberIdColumnNbr);
            SetPreProcessedColumnNumber(GroupNameColumnNbr);
        }
    }
}
