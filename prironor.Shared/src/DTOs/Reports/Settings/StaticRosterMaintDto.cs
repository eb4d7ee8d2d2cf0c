using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Reports.Settings
{
    /// <summary>
    /// Settings of the static roster: which members it lists (StaticRosterTypeListDto).
    /// </summary>
    public class StaticRosterMaintDto : DtoBase, IReportSettingsMaintDto
    {
        #region Properties

        private int _rosterType;
        /// <summary>
        /// 1 active statuses, 2 inactive statuses, 3 expired members.
        /// </summary>
        [DirtyCheck]
        public int RosterType
        {
            get => _rosterType;
            set => SetValue(ref _rosterType, value);
        }

        #endregion Properties
    }
}
