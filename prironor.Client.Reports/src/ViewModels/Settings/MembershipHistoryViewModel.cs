/*
 * Edits the year and the set of status codes for the membership history report. GetMaintDto first
 * fetches the status code list, then reads the stored year and the comma-separated status IDs. It
 * marks the matching list entries as selected, so the checkboxes show the saved choice. While the
 * window is open, OnStatusListChange rebuilds the ID string from the checked items, and
 * UnloadMaintDto writes the year and that string back. An empty status string stands for every
 * status being selected.
 */
using System;
using System.Linq;
using System.ComponentModel;
using Telerik.WinControls.UI;

using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Reports.Settings;
using prironor.Client.Common.ViewModels.Reports;

namespace prironor.Client.Reports.ViewModels.Settings
{
    public class MembershipHistoryViewModel : ReportSettingsViewModelBase
    {
        public MembershipHistoryViewModel(VmServicePkg svcPkg, ReportDto reportDto)
            : base(svcPkg, reportDto) { }

        public MembershipHistoryMaintDto MaintDto { get; private set; }

        private BindingList<StatusCodeListDto> _statusCodeList;
        public BindingList<StatusCodeListDto> StatusCodeList
        {
            get { return _statusCodeList; }
            set { SetValue(ref _statusCodeList, value); }
        }

        protected override IReportSettingsMaintDto GetMaintDto()
        {
            MaintDto = new MembershipHistoryMaintDto();
            // Must come before ReselectStatuses, which walks StatusCodeList to set IsSelected.
            LoadStatusCodes();
            
            object value;

            value = GetSettingValueByObjectName("Year");
            // TryParse fails on null or non-numeric text, so a missing or invalid stored year
            // becomes the current year; any value that parses as an integer is used as is.
            if (int.TryParse(value?.ToString(), out int year))
            {
                MaintDto.Year = year;
            }
            else
            {
                MaintDto.Year = DateTime.Now.Year;
            }

            value = GetSettingValueByObjectName("StatusList");
            // Null becomes an empty string, which ReselectStatuses treats as selecting every
            // status.
            MaintDto.StatusList = value?.ToString() ?? string.Empty;
            ReselectStatuses();
            
            MaintDto.SetDirty(); // Pull warning never appears otherwise...

            return MaintDto;
        }

        protected override IResult UnloadMaintDto()
        {
            UpdateSettingValueByObjectName("Year", MaintDto.Year);
            UpdateSettingValueByObjectName("StatusList", MaintDto.StatusList);

            return new Shared.Results.Ok();
        }

        /// <summary>
        /// Status code listview checkbox selection change event handler.
        /// </summary>
        /// <param name="itemCollection">The checked items of the list view.</param>
        public void OnStatusListChange(ListViewCheckedItemCollection itemCollection)
        {
            // Cleared first and rebuilt from scratch, so unchecking an item drops its ID.
            MaintDto.StatusList = string.Empty;
            string list = string.Empty;

            // Example: checked items with StatusId 3 and 7 give "3,7". With none checked the
            // result is empty, which the next load reads as every status selected.
            foreach (ListViewDataItem item in itemCollection)
            {
                StatusCodeListDto statusCodeListDto = item.DataBoundItem as StatusCodeListDto;

                // Items not bound to a StatusCodeListDto are skipped and add nothing to the
                // string.
                if (statusCodeListDto != null)
                {
                    list = string.IsNullOrEmpty(list) ? 
                        statusCodeListDto.StatusId.ToString() : 
                        $"{list},{statusCodeListDto.StatusId}";
                }
            }

            MaintDto.StatusList = list;
        }

        private void LoadStatusCodes()
        {
            try
            {
                StatusCodeList = DataSvc.GetCollection<StatusCodeListDto>();

                // Only the first entry flagged IsDeleteStatus is removed, so it is not offered as
                // a choice.
                StatusCodeListDto delete = StatusCodeList.FirstOrDefault(p => p.IsDeleteStatus);

                if (delete != null)
                    StatusCodeList.Remove(delete);
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
                // On failure the list falls back to empty rather than null, so ReselectStatuses
                // and the checkbox list simply have nothing to select.
                StatusCodeList = new BindingList<StatusCodeListDto>();
            }
        }

        /// <summary>
        /// Reselect statuses from the Settings table after the 
        /// RadWIndow closes and reopen; otherwise all of the 
        /// settings checkboxes will be unchecked.
        /// </summary>
        private void ReselectStatuses()
        {
            // Empty or null means no filter was saved, so every loaded status is checked.
            if (string.IsNullOrEmpty(MaintDto.StatusList))
            {
                foreach (StatusCodeListDto statusCode in StatusCodeList)
                {
                    statusCode.IsSelected = true;
                }
            }
            else
            {
                // RemoveEmptyEntries drops blanks such as the gap in "3,,7". Tokens that are not
                // integers or that match no loaded StatusId are skipped below, so "3,x,99" selects
                // only 3 when 99 is not in the list.
                string[] statusArray = MaintDto.StatusList.Split(
                    separator: new string[] { "," },
                    options: StringSplitOptions.RemoveEmptyEntries);

                foreach (string statusId in statusArray)
                {
                    if (int.TryParse(statusId, out int id))
                    {
                        // Select and check the status codes.
                        StatusCodeListDto dto = StatusCodeList.FirstOrDefault(p => p.StatusId == id);

                        if (dto != null)
                        {
                            // Entries are only set to true here; nothing already selected is
                            // cleared.
                            dto.IsSelected = true;
                        }
                    }
                }
            }
        }
    }
}
