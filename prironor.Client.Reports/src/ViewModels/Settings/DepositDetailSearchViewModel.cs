/*
 * Holds the deposit choice for a report's settings. GetMaintDto loads all deposits and rebuilds
 * the selection from a stored comma-separated id string. ListSelectionChanged replaces that
 * selection with the grid's selected rows, and UnloadMaintDto writes the ids back as a
 * comma-separated string. SelectedRecords is the state these three methods share, while
 * SelectedRecord is set only for a single selection. GetMaintDto must run before
 * ListSelectionChanged, because it creates the MaintDto that ListSelectionChanged marks dirty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prironor.Client.Common.ViewModels.Reports;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.Reports.Settings;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using Telerik.WinControls.UI;

namespace prironor.Client.Reports.ViewModels.Settings
{
    public class DepositDetailSearchViewModel : ReportSettingsViewModelBase
    {
        public DepositDetailSearchViewModel(VmServicePkg svcPkg, ReportDto reportDto) : base(svcPkg, reportDto)
        {
        }

        public DepositDetailMaintDto MaintDto { get; private set; }

        public List<DepositDto> SelectedRecords { get; private set; } = new List<DepositDto>();

        private BindingList<DepositDto> _depositList;

        public BindingList<DepositDto> DepositList
        {
            get => _depositList;
            set => SetValue(ref _depositList, value);
        }

        private DepositDto _selectedRecord;

        /// <summary>
        /// Set only when exactly one deposit is selected; ListSelectionChanged clears it when
        /// several rows are selected.
        /// </summary>
        public DepositDto SelectedRecord
        {
            get => _selectedRecord;
            set => SetValue(ref _selectedRecord, value);
        }

        protected override IReportSettingsMaintDto GetMaintDto()
        {
            MaintDto = new DepositDetailMaintDto();
            DepositList = DataSvc.GetCollection<DepositDto>(); 
            MaintDto.DepositIdList = GetSettingValueByObjectName(nameof(DepositDetailMaintDto.DepositIdList))?.ToString();

            if (!string.IsNullOrEmpty(MaintDto.DepositIdList))
            {
                // Ids that fail to parse as an int or match no loaded deposit are skipped; for
                // example "3,x,7" against deposits 3 and 9 selects only deposit 3, and
                // SelectedRecord becomes that deposit.
                var ids = MaintDto.DepositIdList.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();

                SelectedRecords = new List<DepositDto>();
                foreach (var id in ids)
                {
                    if (int.TryParse(id, out var depositId))
                    {
                        var obj = DepositList.FirstOrDefault(p => p.DepositId == depositId);
                        if (obj != null)
                        {
                            SelectedRecords.Add(obj);
                        }
                    }
                }

                if (SelectedRecords?.Count == 1)
                {
                    SelectedRecord = SelectedRecords.First();
                }
            }

            // When no stored id matches, the first loaded deposit becomes the default selection,
            // so a selection exists whenever any deposit is loaded.
            if (SelectedRecords.Count == 0 && DepositList.Any())
            {
                SelectedRecords.Add(DepositList.First());
                SelectedRecord = SelectedRecords[0];
            }

            // Marks the settings dirty whenever a selection exists, including one chosen by
            // default above.
            if (SelectedRecords.Any())
            {
                MaintDto.SetDirty();
            }

            return MaintDto;
        }

        protected override IResult UnloadMaintDto()
        {
            if (SelectedRecords.Any())
            {
                var selectedIds = new List<int>();
                foreach (var item in SelectedRecords)
                {
                    selectedIds.Add(item.DepositId);
                }
                // For example, deposits 3 and 7 give "3,7", the same format GetMaintDto parses.
                var selectedDepositList = string.Join(",", selectedIds);

                UpdateSettingValueByObjectName(nameof(DepositDetailMaintDto.DepositIdList), selectedDepositList);
            }
            else
            {
                // An empty selection stores an empty string, which GetMaintDto treats as having no
                // stored ids, so it falls back to the first deposit if any is loaded.
                UpdateSettingValueByObjectName(nameof(DepositDetailMaintDto.DepositIdList), string.Empty);
            }

            return new prironor.Shared.Results.Ok();
        }

        public void ListSelectionChanged(GridViewSelectedRowsCollection selectedRows)
        {
            // Replaces the selection as a whole rather than editing it, so after this call the
            // list holds exactly the grid's selected rows, in their order.
            SelectedRecords = new List<DepositDto>();
            foreach (GridViewRowInfo item in selectedRows)
            {
                SelectedRecords.Add(item.DataBoundItem as DepositDto);
            }
            if (SelectedRecords.Count == 1)
            {
                SelectedRecord = SelectedRecords[0];
            }
            else
            {
                SelectedRecord = null;
            }
            MaintDto.SetDirty();
        }
    }
}
