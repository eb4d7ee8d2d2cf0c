/*
 * Edits one report's settings for the current user. The report DTO, a list of per-setting rows
 * loaded by report id and user id, and a maintenance DTO built by the subclass are held together.
 * OnInitialize resolves the settings service and then calls GetSettings, so it must run before any
 * save or setting lookup. Saving validates first, then writes the report DTO if dirty. It then
 * runs the subclass's UnloadMaintDto and writes every dirty row. Single settings can also be read
 * and written by object name, and such writes go to the database straight away.
 */
using System;
using System.ComponentModel;
using System.Linq;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Extensions;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using prironor.Mvvm.Messenging;

namespace prironor.Client.Common.ViewModels.Reports
{
    public abstract class ReportSettingsViewModelBase : MtViewModelBase, IReportSettingsViewModel
    {
        //========================================================
        // Private Fields
        //========================================================
        private ReportDto _currentReportDto;
        /// <summary>
        /// Stays null until GetSettings fills it during OnInitialize. Rows are found by
        /// ReportObjectName, and each row carries its own dirty flag, which the save paths check.
        /// </summary>
        protected BindingList<ReportSettingDto> SettingsMetaDataList;               
        /// <summary>
        /// Built by the subclass in GetSettings; CheckSaveChanges and SaveChanges read its IsDirty,
        /// so both depend on a successful OnInitialize.
        /// </summary>
        private IReportSettingsMaintDto _settingsMaintDto;
        /// <summary>
        /// Resolved in OnInitialize and used only to turn a stored setting string back into a typed
        /// value.
        /// </summary>
        private IReportSettingsService _reportSettingsService;




        //========================================================
        // Constructor
        //========================================================
        protected ReportSettingsViewModelBase(VmServicePkg svcPkg, ReportDto reportDto) : base(svcPkg)
        {
            CurrentReportDto = reportDto;
            // Marked clean right away so the dirty checks in CheckSaveChanges and SaveChanges only
            // see edits made after this view model was built.
            CurrentReportDto.SetClean();
        }




        //========================================================
        // Public Properties
        //========================================================
        public ReportDto CurrentReportDto
        {
            get => _currentReportDto;
            set => SetValue(ref _currentReportDto, value);
        }



        //========================================================
        // Public Methods
        //========================================================
        protected override IResult OnInitialize(object[] args)
        {
            // Resolved before GetSettings, since setting reads made while the subclass builds its
            // maint DTO may go through this service.
            _reportSettingsService = MefService.GetExportedValue<IReportSettingsService>();

            var result = GetSettings();

            // A failure from loading is passed up unchanged; only success is replaced by a fresh
            // Ok.
            if (result.IsError) return result;

            return new Ok();
        }

        /// <summary>
        /// Returns false only when validation fails or an accepted save fails. When nothing is
        /// dirty, or InputSvc.SaveChanges returns false, it returns true and nothing is written.
        /// </summary>
        public virtual bool CheckSaveChanges()
        {
            // Validate user entry values first
            if (!Validate()) return false;

            if (CurrentReportDto.IsDirty || _settingsMaintDto.IsDirty)
            {
                if (InputSvc.SaveChanges())
                {
                    return SaveChanges();
                }
            }

            return true;
        }

        public virtual bool SaveChanges()
        {
            // Validate user entry values first
            if (!Validate()) return false;

            // Starts as Ok so that a save with nothing dirty passes the error check below and
            // still sends the search notification.
            IResult result = new Ok();
            
            using (new CursorWait())
            {
                // On a failed report write the method returns from inside the using block, so the
                // wait cursor is still disposed and no setting rows are written.
                if (CurrentReportDto.IsDirty)
                {
                    result = DataSvc.Update(CurrentReportDto);
                
                    if (result.IsError)
                    {
                        ExceptionSvc.HandleErrorResult(result);
                        return false;
                    }
                }

                if (_settingsMaintDto.IsDirty)
                {
                    // If UnloadMaintDto fails, no rows are written and its error falls through to
                    // the check below. The row loop stops at the first failed write, but rows
                    // written before that failure stay saved.
                    result = UnloadMaintDto();
                    if (!result.IsError)
                    {
                        foreach (var item in SettingsMetaDataList.Where(p => p.IsDirty))
                        {
                            item.UpdatedDate = DateTime.Now;
                            item.UserId = DataSvc.CurrentUserId;
                            result = DataSvc.Update(item);
                            if (result.IsError) break;
                        }
                    }
                }
            }

            // One error path serves both an unload failure and a failed row write, so the search
            // notification is sent only after a fully successful save.
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            //notify search page to do the search again with these settings
            switch (CurrentReportDto.SearchTypeId)
            {
                // For search types 2 and 4 an empty search request is sent, using the workspace
                // type looked up from WorkspaceTypeId as the messenger token, so only recipients
                // registered under that workspace type receive it.
                case 2:
                case 4:
                    var searchRequestDto = new SearchRequestDto();
                    var workspaceType = EnumHelper.GetEnumById<prironor.Enum.WorkspaceTypeEnum>(CurrentReportDto.WorkspaceTypeId);
                    Messenger.Default.Send(new WorkspaceListSearchRequestMessage(searchRequestDto), workspaceType);
                    break;
            }

            return true;
        }

        
        
        
        //========================================================
        // Protected Methods
        //========================================================
        protected virtual bool Validate()
        {
            // When validation fails, ReportSettingsActivateMessage is sent before returning false,
            // and both save paths stop without writing anything.
            if (!ParentControl.ValidateChildren())
            {
                Messenger.Default.Send(new ReportSettingsActivateMessage());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Turns newValue into the stored string and writes the row at once if it changed. Null
        /// clears the value. Date and date-time settings are parsed and reformatted through
        /// DateTimeHelper, and anything else uses ToString. An unknown objectName throws
        /// ArgumentException from the lookup.
        /// </summary>
        protected void UpdateSettingValueByObjectName(string objectName, object newValue)
        {
            var setting = GetSettingDtoByObjectName(objectName);

            // Assigns only when the value differs, so an unchanged value never reaches the setter;
            // the same pattern is used in the date branches.
            if (newValue == null)
            {
                if (setting.CurrentValue != null)
                {
                    setting.CurrentValue = null;
                }
            }

            else
            {
                if (setting.IsDate)
                {
                    var newDateValue = DateTimeHelper.ConvertDateString(newValue.ToString()).ToSqlDateString();
                    if (setting.CurrentValue == null)
                    {
                        setting.CurrentValue = newDateValue;
                    }
                    else if (!setting.CurrentValue.Equals(newDateValue))
                    {
                        setting.CurrentValue = newDateValue;
                    }
                }
                else if (setting.IsDateTime)
                {
                    var newDateValue = DateTimeHelper.ConvertDateTimeString(newValue.ToString()).ToSqlDateTimeString();
                    if (setting.CurrentValue == null)
                    {
                        setting.CurrentValue = newDateValue;
                    }
                    else if (!setting.CurrentValue.Equals(newDateValue))
                    {
                        setting.CurrentValue = newDateValue;
                    }
                }
                else
                {
                    setting.CurrentValue = newValue.ToString();
                }
            }

            if (setting.IsDirty)
            {
                // A row with no UserReportSettingId is flagged unlinked before the write, the same
                // rule GetSettings applies on load. A write failure is reported through
                // ExceptionSvc but not returned, so the caller cannot tell that it failed.
                if (!setting.UserReportSettingId.HasValue) // Then this record doesn't exist yet in the database
                {
                    setting.IsLinkedToDatabase = false;
                }
                setting.UpdatedDate = DateTime.Now;
                setting.UserId = DataSvc.CurrentUserId;
                
                var result = DataSvc.Update(setting);
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                }
            }
        }

        protected object GetSettingValueByObjectName(string objectName)
        {
            // First find it
            var setting = GetSettingDtoByObjectName(objectName);

            // The row stores its value as a string, and the settings service converts it to the
            // setting's data type.
            return _reportSettingsService.ConvertSettingValueToDataType(setting);
        }

        protected ReportSettingDto GetSettingDtoByObjectName(string objectName)
        {
            // If two rows share a name the first one wins; a missing name throws instead of
            // returning null.
            var setting = SettingsMetaDataList.FirstOrDefault(p => p.ReportObjectName == objectName);
            if (setting == null)
            {
                throw new ArgumentException("No setting called " + @"""" + objectName + @"""" + " found.");
            }

            return setting;
        }




        //========================================================
        // Abstract Methods
        //========================================================
        protected abstract IReportSettingsMaintDto GetMaintDto();
        /// <summary>
        /// GetMaintDto builds the editing DTO during initialization. UnloadMaintDto runs during a
        /// save when that DTO is dirty, and an error result from it stops all row writes.
        /// </summary>
        protected abstract IResult UnloadMaintDto();




        //========================================================
        // Private Methods
        //========================================================
        private IResult GetSettings()
        {
            try
            {
                // Any exception while loading rows is turned into a DbError result instead of
                // being thrown.
                SettingsMetaDataList = DataSvc.GetCollection<ReportSettingDto>(CurrentReportDto.ReportId,
                    DataSvc.CurrentUserId);
            }
            catch (Exception e)
            {
                return new DbError(e);
            }

            foreach (var item in SettingsMetaDataList)
            {
                if (!item.UserReportSettingId.HasValue) // Then this record doesn't exist yet in the database
                {
                    // Rows with no UserReportSettingId are marked not linked to the database.
                    item.SetNotLinkedToDatabase();
                }
            }

            try
            {
                using (new CursorWait())
                {
                    // Any exception from the subclass becomes an AppError, and OnInitialize
                    // returns it, leaving _settingsMaintDto unset.
                    _settingsMaintDto = GetMaintDto();
                }
            }
            catch (Exception e)
            {
                return new AppError("Unable to load settings for edit.", e);
            }
            
            return new Ok();
        }
    }
}
