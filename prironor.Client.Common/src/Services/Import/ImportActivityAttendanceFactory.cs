/*
 * Turns each imported data row into an activity attendance record and, when a posting amount
 * column is mapped, an attached posting record, then saves them. InitializeMapper resolves the
 * activity name and member id column numbers once and loads attendance defaults. For each row,
 * ResetForNewDataRow creates fresh DTOs, SetupRecordForDataRow fills them from lookups and
 * defaults, GetTargetDtoForTable hands them out by table, and SaveDataRow writes them. The cached
 * member and activity lookups are shared between attendance setup and posting setup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using prironor.Enum;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.CommandResults;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Import;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Exceptions;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.Client.Common.Services.Import
{
    [Export]
    public class ImportActivityAttendanceFactory : ImportFactoryBase
    {
        private int ActivityNameColumnNbr { get; set; }
        private int MemberIdColumnNbr { get; set; }
        private ActivityAttendanceDto AttendanceData { get; set; }
        private ActivityPostingDto PostingData { get; set; }
        private ActivityAttendanceDefaultsDto AttendanceDefaults { get; set; }
        /// <summary>
        /// Member lookup result for the current row; set by SetupAttendanceRecord, read again by
        /// SetupPostingRecord and cleared by ResetForNewDataRow.
        /// </summary>
        private MemberIdForDisplayIdCommandResultsDto _memberFkDto;
        private ActivityIdForNameCommandResultsDto _activityFkDto;


        [ImportingConstructor]
        public ImportActivityAttendanceFactory(IInputService inputSvc, IImportLookupService importLookupSvc, IImportLogHelper logHelper, IDataService dataSvc)
            : base(inputSvc, importLookupSvc, logHelper, dataSvc)
        {
        }


        protected override prironor.Shared.Interfaces.Exceptions.IResult InitializeMapper()
        {
            try
            {
                int? columnNumber = GetMappedColumnNumber(ColumnDetailEnum.ACTIVITYNAME);
                // The member id column is only resolved when an activity name column is mapped; a
                // column that is not found keeps the number 0, the int default.
                if (columnNumber != null)
                {
                    ActivityNameColumnNbr = columnNumber.Value;
                    columnNumber = GetMappedColumnNumber(ColumnDetailEnum.MEMBERID);
                    if (columnNumber != null)
                    {
                        MemberIdColumnNbr = columnNumber.Value;
                    }
                }
                // Read once here and copied onto every row's attendance by SetAttendanceDefaults.
                AttendanceDefaults = DataSvc.Get<ActivityAttendanceDefaultsDto>();
            }
            catch (Exception e)
            {
                // Any exception from the column lookups or the defaults load is returned as a
                // DbError result rather than thrown.
                return new DbError(e);
            }

            return new Ok();
        }


        protected override void ResetForNewDataRow()
        {
            _memberFkDto = null;
            _activityFkDto = null;
            AttendanceData = new ActivityAttendanceDto();
            PostingData = new ActivityPostingDto();
        }


        protected override void SetupRecordForDataRow(List<ImportRawColumnDataDto> columnDataList)
        {
            // Attendance must be set up first, because SetupPostingRecord builds on the member and
            // activity lookups that SetupAttendanceRecord stores.
            SetupAttendanceRecord(columnDataList);
            // Don't process the optional Posting data in the column data if not needed.
            if (GetMappedColumnNumber(ColumnDetailEnum.POSTAMT) != null)
            {
                SetupPostingRecord();
            }
        }

        protected override void SaveDataRow()
        {
            LogSvc.WriteLog("Saving " + AttendanceData.ActivityName + " attendance for " + AttendanceData.AttendeeName);
            // Names the step being attempted so the error below says which save failed; it
            // switches to posting only after the attendance save succeeds.
            var targetTable = "Attendance Data";
            var result = DataSvc.Update(AttendanceData);
            if (!result.IsError)
            {
                targetTable = "Posting Data";
                // The posting is saved only if it changed after SetClean, so a row without posting
                // values writes the attendance alone.
                if (PostingData.IsDirty)
                {
                    // A date still at DateTime.MinValue was not supplied by the row. It falls back
                    // to today, and the recognized date then falls back to the posted date, so a
                    // row with neither date gets today for both.
                    if (PostingData.DatePosted == DateTime.MinValue)
                    {
                        PostingData.DatePosted = DateTime.Today;
                    }

                    if (PostingData.DateRecognized == DateTime.MinValue)
                    {
                        PostingData.DateRecognized = PostingData.DatePosted;
                    }

                    // Copied after the attendance Update call so that the posting refers to the
                    // attendance row just saved.
                    PostingData.AttendanceId = AttendanceData.AttendanceId;
                    result = DataSvc.Update(PostingData);
                }
            }
            // result holds whichever Update ran last, so a failure in either save ends up here
            // with its table name.
            if (result.IsError)
            {
                throw new ImportException("Unable to save " + targetTable + ". " + result.Message, result.Ex);
            }
        }

        protected override IDto GetTargetDtoForTable(ColumnAreaTable table)
        {
            switch (table)
            {
                case ColumnAreaTable.ACTIVITYATTENDANCE:
                    return AttendanceData;
                case ColumnAreaTable.ACTIVITYPOSTING:
                    return PostingData;
                default:
                    throw new ImportException($"Unknown target table {table} requested.");
            }
        }


        #region Private methods

        private void SetupAttendanceRecord(List<ImportRawColumnDataDto> columnDataList)
        {
            SetAttendanceDefaults();
            _memberFkDto = LookupSvc.GetMappedMemberId(columnDataList, MemberIdColumnNbr);
            AttendanceData.AttendanceMemberId = _memberFkDto.MemberId;
            AttendanceData.AttendeeName = _memberFkDto.MemberName;
            SetPreProcessedColumnNumber(MemberIdColumnNbr);
            _activityFkDto = LookupSvc.GetMappedActivityIdAndName(columnDataList, ActivityNameColumnNbr);
            AttendanceData.AttendanceActivityId = _activityFkDto.ActivityId;
            AttendanceData.ActivityName = _activityFkDto.ActivityName;
            SetPreProcessedColumnNumber(ActivityNameColumnNbr);
            // Marked clean after the defaults and lookups are applied, so only later changes count
            // as dirty.
            AttendanceData.SetClean();
        }

        private void SetupPostingRecord()
        {
            // Replaces the posting created in ResetForNewDataRow with one linked to this row's
            // member and activity. The MinValue dates mark them as not supplied for SaveDataRow.
            PostingData = new ActivityPostingDto()
            {
                MemberId = _memberFkDto.MemberId,
                AssociatedToName = _memberFkDto.MemberName,
                ActivityId = _activityFkDto.ActivityId,
                Amount = 0,
                DatePosted = DateTime.MinValue,
                DateRecognized = DateTime.MinValue,
                PrintReceiptCode = "N",
                UpdatedDate = DateTime.Now
            };

            var paymentDefaultRow = LookupSvc.GetLookupTableDefault(ImportLookupTable.EASYPAYTYPE);
            if (paymentDefaultRow != null)
            {
                PostingData.PaymentMethodId = paymentDefaultRow.Id;
            }
            PostingData.SetClean();
        }

        private void SetAttendanceDefaults()
        {
            AttendanceData.AttendanceRoleId = AttendanceDefaults.AttendanceRoleId;
            AttendanceData.AttendanceStatusId = AttendanceDefaults.AttendanceStatusId;
            AttendanceData.UpdatedDate = DateTime.Now;
        }

        #endregion Private methods
    }
}
