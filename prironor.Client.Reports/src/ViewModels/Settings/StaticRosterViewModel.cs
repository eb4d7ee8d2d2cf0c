/*
 * Loads the static roster report's integer roster type, offers the roster types from DataSvc as a
 * list with a selected entry, and writes the chosen type back. GetMaintDto parses the stored
 * value, fills RosterTypeList, and then selects the matching entry. Selecting an entry copies its
 * DataValueProperty into MaintDto.RosterType, which UnloadMaintDto saves.
 */
using System.ComponentModel;
using System.Linq;
using prironor.Enum;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Dtos;
using prironor.Client.Common.ViewModels.Reports;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.DTOs.Reports.Settings;

namespace prironor.Client.Reports.ViewModels.Settings
{
    public class StaticRosterViewModel : ReportSettingsViewModelBase
    {
        #region Ctor
        public StaticRosterViewModel(VmServicePkg svcPkg, ReportDto reportDto)
            : base(svcPkg, reportDto)
        {
        }
        #endregion Ctor




        #region Public Properties
        public StaticRosterMaintDto MaintDto { get; private set; }

        /// <summary>
        /// Replaced as a whole in GetMaintDto by the collection DataSvc returns.
        /// </summary>
        private BindingList<StaticRosterTypeListDto> _rosterTypeList;
        public BindingList<StaticRosterTypeListDto> RosterTypeList
        {
            get => _rosterTypeList; 
            set => SetValue(ref _rosterTypeList, value, false, nameof(RosterTypeList)); 
        }

        private StaticRosterTypeListDto _selectedRosterType;
        public StaticRosterTypeListDto SelectedRosterType
        { 
            get => _selectedRosterType;
            set
            {
                // MaintDto.RosterType is updated only when SetValue reports a change, so setting
                // the same entry again leaves the DTO as it was.
                if (!SetValue(ref _selectedRosterType, value, false, nameof(SelectedRosterType))) return;
                MaintDto.RosterType = value.DataValueProperty;
            } 
        }
        #endregion Public Properties

        #region Overrides
        protected override IReportSettingsMaintDto GetMaintDto()
        {
            MaintDto = new StaticRosterMaintDto();

            object valStr = GetSettingValueByObjectName("RosterType");
            // Null or non-numeric text falls back to ActiveStatuses. For example, "3" gives 3,
            // while "abc" gives the ActiveStatuses value.
            if (int.TryParse(valStr?.ToString(), out int valInt))
            {
                MaintDto.RosterType = valInt;
            }
            else
            {
                MaintDto.RosterType = (int)StaticRosterTypeEnum.ActiveStatuses;
            }

            RosterTypeList = DataSvc.GetCollection<StaticRosterTypeListDto>();
            // A stored type that has no list entry with the same DataValueProperty produces a null
            // selection. A match writes back the same value that was just parsed.
            SelectedRosterType = RosterTypeList.FirstOrDefault(p => p.DataValueProperty == MaintDto.RosterType);

            // The selection result sets the DTO state: it is marked dirty when an entry matched
            // and clean when none did.
            if (SelectedRosterType != null) MaintDto.SetDirty();
            else MaintDto.SetClean();
            return MaintDto;
        }

        protected override IResult UnloadMaintDto()
        {
            // Stores the integer, which GetMaintDto later reads back through ToString and
            // int.TryParse.
            UpdateSettingValueByObjectName("RosterType", MaintDto.RosterType);
            return new Ok();
        }
        #endregion Overrides




    }
}
