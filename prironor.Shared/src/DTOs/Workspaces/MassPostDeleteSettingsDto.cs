/*
 * Holds the criteria for one mass delete of postings together with what that delete reported back.
 * Every criterion is a property whose setter goes through the base type's SetValue and carries
 * DirtyCheck. The result properties carry no such attribute and have private setters, so
 * SetResults is the only way to write them and all six always change together. ClearResults puts
 * them back to zeros and a null message before the object is used for another run.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Workspaces
{
    /// <summary>
    /// What a mass delete of postings matches (date, type, statuses, amount, check number and kinds of
    /// posting) for a list of records, and the counts the delete reports back.
    /// </summary>
    public class MassPostDeleteSettingsDto : DtoBase
    {
        #region Properties

        /// <summary>
        /// Kept as a plain string and read together with DatePosted; nothing in this type checks
        /// its text or requires both to be set.
        /// </summary>
        private string _datePostedOperator;
        [DirtyCheck]
        public string DatePostedOperator
        {
            get => _datePostedOperator;
            set => SetValue(ref _datePostedOperator, value);
        }

        /// <summary>
        /// Null leaves the posting date unset. Only DatePostedOperator and the caller give the date
        /// a meaning.
        /// </summary>
        private DateTime? _datePosted;
        [DirtyCheck]
        public DateTime? DatePosted
        {
            get => _datePosted;
            set => SetValue(ref _datePosted, value);
        }

        private int _postingTypeId;
        /// <summary>
        /// 0 for any posting type.
        /// </summary>
        [DirtyCheck]
        public int PostingTypeId
        {
            get => _postingTypeId;
            set => SetValue(ref _postingTypeId, value);
        }

        /// <summary>
        /// Unlike PostingTypeId, no value here is documented as meaning any status, so what 0
        /// selects is up to the code that runs the delete.
        /// </summary>
        private int _recordStatusId;
        [DirtyCheck]
        public int RecordStatusId
        {
            get => _recordStatusId;
            set => SetValue(ref _recordStatusId, value);
        }

        private int _postingStatusId;
        [DirtyCheck]
        public int PostingStatusId
        {
            get => _postingStatusId;
            set => SetValue(ref _postingStatusId, value);
        }

        /// <summary>
        /// Paired with Amount the same way DatePostedOperator is paired with DatePosted; a null
        /// Amount leaves the amount unset.
        /// </summary>
        private string _amountOperator;
        [DirtyCheck]
        public string AmountOperator
        {
            get => _amountOperator;
            set => SetValue(ref _amountOperator, value);
        }

        private decimal? _amount;
        [DirtyCheck]
        public decimal? Amount
        {
            get => _amount;
            set => SetValue(ref _amount, value);
        }

        private string _checkNumber;
        [DirtyCheck]
        public string CheckNumber
        {
            get => _checkNumber;
            set => SetValue(ref _checkNumber, value);
        }

        /// <summary>
        /// Each of the four IsApplyTo flags lines up with one of the result totals: dues,
        /// donations, activities and group dues.
        /// </summary>
        private bool _isApplyToDues;
        [DirtyCheck]
        public bool IsApplyToDues
        {
            get => _isApplyToDues;
            set => SetValue(ref _isApplyToDues, value);
        }

        private bool _isApplyToDonations;
        [DirtyCheck]
        public bool IsApplyToDonations
        {
            get => _isApplyToDonations;
            set => SetValue(ref _isApplyToDonations, value);
        }

        private bool _isApplyToActivities;
        [DirtyCheck]
        public bool IsApplyToActivities
        {
            get => _isApplyToActivities;
            set => SetValue(ref _isApplyToActivities, value);
        }

        private bool _isApplyToGroupDues;
        [DirtyCheck]
        public bool IsApplyToGroupDues
        {
            get => _isApplyToGroupDues;
            set => SetValue(ref _isApplyToGroupDues, value);
        }

        private string _recordIdList;
        /// <summary>
        /// Comma-separated ids of the records in the current batch.
        /// </summary>
        [DirtyCheck]
        public string RecordIdList
        {
            get => _recordIdList;
            set => SetValue(ref _recordIdList, value);
        }

        /// <summary>
        /// Sent with the criteria and, like them, written through SetValue.
        /// </summary>
        private int _workspaceTypeId;
        [DirtyCheck]
        public int WorkspaceTypeId
        {
            get => _workspaceTypeId;
            set => SetValue(ref _workspaceTypeId, value);
        }

        #endregion Properties

        #region Results

        /// <summary>
        /// ReturnValue of the delete; 0 is success.
        /// </summary>
        public int ResultReturnValue { get; private set; }

        /// <summary>
        /// Null after ClearResults, or whenever SetResults is handed null.
        /// </summary>
        public string ResultErrorMessage { get; private set; }

        public int ResultDuesTotal { get; private set; }

        public int ResultDonationTotal { get; private set; }

        public int ResultActivityTotal { get; private set; }

        public int ResultGroupDuesTotal { get; private set; }

        /// <summary>
        /// Keeps what one delete call reported.
        /// </summary>
        public void SetResults(int returnValue, string errorMessage, int duesTotal, int donationTotal, int activityTotal, int groupDuesTotal)
        {
            ResultReturnValue = returnValue;
            ResultErrorMessage = errorMessage;
            ResultDuesTotal = duesTotal;
            ResultDonationTotal = donationTotal;
            ResultActivityTotal = activityTotal;
            ResultGroupDuesTotal = groupDuesTotal;
        }

        /// <summary>
        /// After this call ResultReturnValue reads 0, which the result's own comment treats as
        /// success, so a cleared object looks successful until the next SetResults.
        /// </summary>
        public void ClearResults()
        {
            SetResults(0, null, 0, 0, 0, 0);
        }

        #endregion Results
    }
}
