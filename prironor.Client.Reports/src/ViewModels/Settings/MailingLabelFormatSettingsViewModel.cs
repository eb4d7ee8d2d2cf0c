/*
 * Backs the mailing-label format settings screen. GetMaintDto loads the formats for the report's
 * label type, picks the saved format or else the first one, and reads the saved start position,
 * zip sort and, for return-address reports, the show-return-address flag into a new
 * FormatSettingsMaintDto. UnloadMaintDto writes those values back as settings. The grid reports
 * its selection through ListSelectionChanged, which drives SelectedRecord, and SelectedRecord
 * copies each non-null format's id into MaintDto.
 */
using prironor.Client.Common.Helpers;
using prironor.Client.Common.ViewModels.Reports;
using prironor.Client.Reports.Services;
using prironor.Enum;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.Reports.Settings;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Telerik.WinControls.UI;

namespace prironor.Client.Reports.ViewModels.Settings
{
   public class MailingLabelFormatSettingsViewModel : ReportSettingsViewModelBase
    {
        private BindingList<ReportFormatDto> _formatList;
        private ReportFormatDto _selectedRecord;
        private bool _showReturnAddressField;


        public MailingLabelFormatSettingsViewModel(VmServicePkg svcPkg, ReportDto reportDto) : base(svcPkg, reportDto)
        {
            // This is the only place the flag is set, and it decides whether ShowReturnAddress is
            // read and saved at all.
            if (reportDto.ReportTypeId == (int) ReportTypes.GenericReturnAddress)
            {
                ShowReturnAddressField = true;
            }
        }
        public FormatSettingsMaintDto MaintDto { get; private set; }

        public BindingList<ReportFormatDto> FormatList
        {
            get => _formatList;
            set => SetValue(ref _formatList, value, propertyName: "FormatList");
         }

        public ReportFormatDto SelectedRecord
        {
            get => _selectedRecord;
            set
            {
                SetValue(ref _selectedRecord, value, propertyName: "SelectedRecord");
                
                // A null selection (zero or several grid rows) leaves MaintDto.FormatId at the
                // last single selection, so that format is still saved.
                if (value != null)
                {
                    // MaintDto must already exist here, which is why GetMaintDto creates it before
                    // any selection is made.
                    MaintDto.FormatId = value.FormatId;

                    // MaxStartPosition is derived from the selected format's grid, so bound
                    // controls have to read it again.
                    RaisePropertyChanged("MaxStartPosition");
                }
                    
            }
        }

        /// <summary>
        /// This is the number of label positions on a sheet. For example, 3 columns by 10 rows
        /// gives 30, and with no selected format it falls back to 1.
        /// </summary>
        public int MaxStartPosition
        {
            get {
                if (SelectedRecord == null)
                {
                    return 1;
                }

                return (SelectedRecord.ColumnCount * SelectedRecord.RowCount);
            }
        }

        public bool ShowReturnAddressField
        {
            get => _showReturnAddressField;
            set => SetValue(ref _showReturnAddressField, value, propertyName: "ShowReturnAddressField");
        }

        protected override IReportSettingsMaintDto GetMaintDto()
        {
            MaintDto = new FormatSettingsMaintDto();

            int labelType = ReportHelper.GetLabelTypeForReportType(CurrentReportDto.ReportTypeId);

            FormatList = DataSvc.GetCollection<ReportFormatDto>(labelType);

            // The saved id is parsed from its string form, so a missing, unparsable or unknown id
            // falls through to the default below.
            object value = GetSettingValueByObjectName("FormatId");

            if (int.TryParse((value?.ToString()), out var formatId))
            {
                var record = FormatList.FirstOrDefault(p => p.FormatId == formatId);
                if (record != null)
                {
                    // This keeps SelectedRecords in step with the single restored selection.
                    SelectedRecords = new List<ReportFormatDto>() {record};
                    SelectedRecord = record;
                }
            }

            // First() throws if the label type has no formats.
            if (SelectedRecord == null)
            {
                //Didn't find the option, so set default
                SelectedRecord = FormatList.First();
            }

            if(ShowReturnAddressField)
            {
                value = GetSettingValueByObjectName("ShowReturnAddress");
                // The stored value is unboxed directly, so it must be a bool.
                MaintDto.ShowReturnAddress = (bool)value;
            }

            value = GetSettingValueByObjectName("StartPosition");
            // If the value is missing or unparsable, StartPosition keeps the default from the new
            // MaintDto.
            if (int.TryParse((value?.ToString()), out var startPos))
            {
                MaintDto.StartPosition = startPos;
            }

            value = GetSettingValueByObjectName("ZipSort");
            MaintDto.ZipSort = (bool)value;

            return MaintDto;
        }

        protected override IResult UnloadMaintDto()
        {

            UpdateSettingValueByObjectName("FormatId", MaintDto.FormatId);
            UpdateSettingValueByObjectName("StartPosition", MaintDto.StartPosition);

            //Only Update the Show return address for Gen-Mailing Label
            if(ShowReturnAddressField)
            {
                UpdateSettingValueByObjectName("ShowReturnAddress", MaintDto.ShowReturnAddress);
            }
           
            if(CurrentReportDto.ClassName == "RptGenReturnAddress")
            {
                // If the grid selection is not exactly one row, the format kept in MaintDto is used.
                var format = SelectedRecord ?? FormatList.FirstOrDefault(p => p.FormatId == MaintDto.FormatId);
                if (format != null)
                {
                    // The label grid size is saved from the chosen format, with columns as
                    // NumAcross and rows as NumDown.
                    UpdateSettingValueByObjectName("NumAcross", format.ColumnCount);
                    UpdateSettingValueByObjectName("NumDown", format.RowCount);
                }
            }

            UpdateSettingValueByObjectName("ZipSort", MaintDto.ZipSort);

            return new Ok();
        }

        public List<ReportFormatDto> SelectedRecords { get; private set; } = new List<ReportFormatDto>();

        public void ListSelectionChanged(GridViewSelectedRowsCollection selectedRows)
        {
            SelectedRecords = new List<ReportFormatDto>();

            foreach (var t in selectedRows)
            {
                // A row whose bound item is not a ReportFormatDto is added as null.
                SelectedRecords.Add( t.DataBoundItem as ReportFormatDto);
            }

            // For example, selecting two rows sets SelectedRecord to null, and MaxStartPosition
            // drops back to 1.
            if (SelectedRecords.Count == 1)
            {
                SelectedRecord = SelectedRecords[0];
            }
            else
            {
                SelectedRecord = null;
            }

        }
    }
}
