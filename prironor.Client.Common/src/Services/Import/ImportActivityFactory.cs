/*
 * Turns each imported data row into an activity record and saves it. InitializeMapper loads the
 * activity defaults once. For each row, ResetForNewDataRow creates a fresh ActivityDto,
 * SetupRecordForDataRow copies the defaults onto it, GetTargetDtoForTable hands it out for the
 * ACTIVITY table only, and SaveDataRow fills in empty names and writes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using prironor.Enum;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Import;
using prironor.Shared.Exceptions;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.Client.Common.Services.Import
{
    [Export]
    public class ImportActivityFactory : ImportFactoryBase
    {
        private ActivityDto ActivityData { get; set; }
        private ActivityDefaultsDto ActivityDefaults { get; set; }

        [ImportingConstructor]
        public ImportActivityFactory(IInputService inputSvc, IImportLookupService importLookupSvc, IImportLogHelper logHelper, IDataService dataSvc)
            : base(inputSvc, importLookupSvc, logHelper, dataSvc)
        {
        }


        protected override prironor.Shared.Interfaces.Exceptions.IResult InitializeMapper()
        {
            try
            {
                ActivityDefaults = DataSvc.Get<ActivityDefaultsDto>();
            }
            catch (Exception e)
            {
                // An exception while loading the defaults is returned as a DbError instead of
                // being thrown.
                return new DbError(e);
            }

            return new Ok();
        }


        protected override void ResetForNewDataRow()
        {
            ActivityData = new ActivityDto();
        }

        protected override IDto GetTargetDtoForTable(ColumnAreaTable table)
        {
            if (table == ColumnAreaTable.ACTIVITY)
            {
                return ActivityData;
            }

            throw new ImportException($"Unknown target table {table} requested.");
        }

        protected override void SetupRecordForDataRow(List<ImportRawColumnDataDto> columnDataList)
        {
            SetupActivityRecord();
        }


        protected override void SaveDataRow()
        {
            // This is logged before ValidateActivityNames runs, so an empty name appears empty
            // here rather than as (None).
            LogSvc.WriteLog("Saving Data for " + ActivityData.ActivityName);

            ValidateActivityNames();

            var targetTable = "Activity Data";
            LogSvc.WriteLog("  " + targetTable + "...");
            var result = DataSvc.Update(ActivityData);
            if (result.IsError)
            {
                throw new ImportException("Unable to save " + targetTable + ". " + result.Message, result.Ex);
            }
        }

        /// <summary>
        /// A null or empty name or description becomes "(None)" before the save.
        /// </summary>
        private void ValidateActivityNames()
        {
            if (string.IsNullOrEmpty(ActivityData.ActivityName))
            {
                ActivityData.ActivityName = "(None)";
            }
            if (string.IsNullOrEmpty(ActivityData.ActivityDescription))
            {
                ActivityData.ActivityDescription = "(None)";
            }
        }

        #region Private methods

        private void SetupActivityRecord()
        {
            SetActivityDefaults();
        }

        /// <summary>
        /// Checkbox display columns are reported as type bool and true is returned. For any other
        /// column, dataType is set to null and false is returned. cleanString is never changed.
        /// </summary>
        protected override bool CheckForDataTypeOverride(ColumnDetailDto targetColumnDetailDto, ref string dataType, ref string cleanString)
        {
            if (targetColumnDetailDto.ColumnDisplayTypeId == (int)ColumnDisplayTypeEnum.Checkbox)
            {
                dataType = "bool";
                return true;
            }

            dataType = null;
            return false;
        }

        private void SetActivityDefaults()
        {
            ActivityData.IsEnforceDates = ActivityDefaults.IsEnforceDates;
            ActivityData.Capacity = ActivityDefaults.Capacity;
            ActivityData.IsOverbookAllowed = ActivityDefaults.IsOverbookAllowed;
            ActivityData.ActivityTypeId = ActivityDefaults.ActivityTypeId;
            ActivityData.IsAttendanceExempt = ActivityDefaults.IsAttendanceExempt;
            ActivityData.UpdatedDate = DateTime.Now;
            // Marked clean after the defaults are applied, so only values set afterwards count as
            // changes.
            ActivityData.SetClean();
        }

        #endregion Private methods
    }
}
