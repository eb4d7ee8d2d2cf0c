/*
 * Holds the five section switches of the group summary report as an IReportSettingsMaintDto:
 * comments, members, category items, dues and custom fields. All start false, are stored through
 * DtoBase.SetValue and carry DirtyCheck. No database column is mapped here.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Reports.Settings
{
    /// <summary>
    /// Settings of the group summary report: which sections print.
    /// </summary>
    public class GroupSummaryMaintDto : DtoBase, IReportSettingsMaintDto
    {
        #region Properties

        /// <summary>
        /// ShowComments, ShowCategoryItem, ShowDues and ShowCustom share their names with switches
        /// of MemberSummaryMaintDto, but the two classes keep separate values.
        /// </summary>
        private bool _showComments;
        [DirtyCheck]
        public bool ShowComments
        {
            get => _showComments;
            set => SetValue(ref _showComments, value);
        }

        private bool _showMembers;
        [DirtyCheck]
        public bool ShowMembers
        {
            get => _showMembers;
            set => SetValue(ref _showMembers, value);
        }

        private bool _showCategoryItem;
        [DirtyCheck]
        public bool ShowCategoryItem
        {
            get => _showCategoryItem;
            set => SetValue(ref _showCategoryItem, value);
        }

        private bool _showDues;
        [DirtyCheck]
        public bool ShowDues
        {
            get => _showDues;
            set => SetValue(ref _showDues, value);
        }

        private bool _showCustom;
        [DirtyCheck]
        public bool ShowCustom
        {
            get => _showCustom;
            set => SetValue(ref _showCustom, value);
        }

        #endregion Properties
    }
}
