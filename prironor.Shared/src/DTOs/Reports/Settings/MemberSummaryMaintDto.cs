/*
 * Holds the nine section switches of the member summary report as an IReportSettingsMaintDto:
 * comments, associated members, groups, friends and family, category items, dues, donations,
 * custom fields and status history. Each starts false and is written through DtoBase.SetValue with
 * DirtyCheck on the property. No database column is mapped here.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Reports.Settings
{
    /// <summary>
    /// Settings of the member summary report: which sections print.
    /// </summary>
    public class MemberSummaryMaintDto : DtoBase, IReportSettingsMaintDto
    {
        #region Properties

        private bool _showComments;
        [DirtyCheck]
        public bool ShowComments
        {
            get => _showComments;
            set => SetValue(ref _showComments, value);
        }

        /// <summary>
        /// ShowAssociated and ShowFriendFamily are separate switches, so either list can be on
        /// without the other.
        /// </summary>
        private bool _showAssociated;
        [DirtyCheck]
        public bool ShowAssociated
        {
            get => _showAssociated;
            set => SetValue(ref _showAssociated, value);
        }

        private bool _showGroups;
        [DirtyCheck]
        public bool ShowGroups
        {
            get => _showGroups;
            set => SetValue(ref _showGroups, value);
        }

        private bool _showFriendFamily;
        [DirtyCheck]
        public bool ShowFriendFamily
        {
            get => _showFriendFamily;
            set => SetValue(ref _showFriendFamily, value);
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

        /// <summary>
        /// ShowDonations has no counterpart in GroupSummaryMaintDto, which keeps only a dues
        /// switch.
        /// </summary>
        private bool _showDonations;
        [DirtyCheck]
        public bool ShowDonations
        {
            get => _showDonations;
            set => SetValue(ref _showDonations, value);
        }

        private bool _showCustom;
        [DirtyCheck]
        public bool ShowCustom
        {
            get => _showCustom;
            set => SetValue(ref _showCustom, value);
        }

        /// <summary>
        /// A new section follows the same pattern: a private field, a property whose setter calls
        /// SetValue, and DirtyCheck on the property.
        /// </summary>
        private bool _showStatusHistory;
        [DirtyCheck]
        public bool ShowStatusHistory
        {
            get => _showStatusHistory;
            set => SetValue(ref _showStatusHistory, value);
        }

        #endregion Properties
    }
}
