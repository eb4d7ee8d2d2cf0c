/*
 * Describes one automatic posting rule for a status, read by sp_LST_GetStatusAutoPosts and saved
 * by sp_LST_ModifyStatusAutoPost. Each choice is held as an id column beside a name column marked
 * IgnoreOnUpdate: status, auto-post type and posting type, plus a month name beside PostMonth. The
 * schedule parts are nullable ints. Of the two progress dates, LastCheckDate carries no
 * IgnoreOnUpdate while LastPostedDate does. As a list record it shows the status name and returns
 * the auto-post id.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Picklists
{
    /// <summary>
    /// A posting made automatically for every record of a status on a given day, month or year. Not cached,
    /// because auto-posts are edited through sp_LST_ModifyStatusAutoPost.
    /// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetStatusAutoPosts")]
    [StoredProcedureUpdate("sp_LST_ModifyStatusAutoPost")]
    [CachableCollection(false)]
    public class StatusAutoPostListDto : DtoBase, ISystemListRecordDto
    {
        #region Properties

        private int _statusAutoPostId;
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int StatusAutoPostId
        {
            get => _statusAutoPostId;
            set => SetValue(ref _statusAutoPostId, value);
        }

        private int _statusId;
        [DbColumn("status_id")]
        [Browsable(false)]
        public int StatusId
        {
            get => _statusId;
            set => SetValue(ref _statusId, value);
        }

        private string _statusName;
        /// <summary>
        /// The readable form of StatusId, marked IgnoreOnUpdate. It also supplies
        /// DisplayValueProperty.
        /// </summary>
        [DbColumn("statusname", IgnoreOnUpdate = true)]
        [DisplayName("Status Name")]
        [GridColumnSort(1)]
        [GridColumnWidth(100)]
        public string StatusName
        {
            get => _statusName;
            set => SetValue(ref _statusName, value);
        }

        private int _autoPostTypeId;
        /// <summary>
        /// Which StatusAutoPostTypeListDto rule decides the posting day.
        /// </summary>
        [DbColumn("autopost_type_id")]
        [Browsable(false)]
        public int AutoPostTypeId
        {
            get => _autoPostTypeId;
            set => SetValue(ref _autoPostTypeId, value);
        }

        private string _autoPostTypeName;
        /// <summary>
        /// The readable form of AutoPostTypeId, marked IgnoreOnUpdate like the other name columns.
        /// </summary>
        [DbColumn("autopost_type_name", IgnoreOnUpdate = true)]
        [DisplayName("When")]
        [GridColumnWidth(100)]
        public string AutoPostTypeName
        {
            get => _autoPostTypeName;
            set => SetValue(ref _autoPostTypeName, value);
        }

        private int _postingTypeId;
        [DbColumn("posting_type_id")]
        [Browsable(false)]
        public int PostingTypeId
        {
            get => _postingTypeId;
            set => SetValue(ref _postingTypeId, value);
        }

        private string _postingTypeName;
        [DbColumn("posting_type_name", IgnoreOnUpdate = true)]
        [DisplayName("Posting Type")]
        [GridColumnWidth(130)]
        public string PostingTypeName
        {
            get => _postingTypeName;
            set => SetValue(ref _postingTypeName, value);
        }

        private decimal _amount;
        /// <summary>
        /// A decimal, so an amount such as 12.50 keeps its cents exactly. No sign or range check is
        /// made here.
        /// </summary>
        [DbColumn("amount")]
        [DisplayName("Amount")]
        public decimal Amount
        {
            get => _amount;
            set => SetValue(ref _amount, value);
        }

        private int? _postDay;
        /// <summary>
        /// PostDay, PostMonth and PostYear are nullable, so a rule can leave any of them unset. For
        /// example, PostDay 15 with PostMonth and PostYear null holds only a day.
        /// </summary>
        [DbColumn("post_day")]
        [Browsable(false)]
        public int? PostDay
        {
            get => _postDay;
            set => SetValue(ref _postDay, value);
        }

        private int? _postMonth;
        [DbColumn("post_month")]
        [Browsable(false)]
        public int? PostMonth
        {
            get => _postMonth;
            set => SetValue(ref _postMonth, value);
        }

        private string _postMonthName;
        /// <summary>
        /// Read from post_month_name beside the numeric PostMonth, and marked IgnoreOnUpdate.
        /// </summary>
        [DbColumn("post_month_name", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string PostMonthName
        {
            get => _postMonthName;
            set => SetValue(ref _postMonthName, value);
        }

        private int? _postYear;
        [DbColumn("post_year")]
        [Browsable(false)]
        public int? PostYear
        {
            get => _postYear;
            set => SetValue(ref _postYear, value);
        }

        private string _comment;
        [DbColumn("comments")]
        [Browsable(false)]
        [MaxLength(100)]
        public string Comment
        {
            get => _comment;
            set => SetValue(ref _comment, value);
        }

        private DateTime? _lastCheckDate;
        /// <summary>
        /// Postings up to this date have been made.
        /// </summary>
        [DbColumn("current_thru")]
        [DisplayName("Last Check")]
        public DateTime? LastCheckDate
        {
            get => _lastCheckDate;
            set => SetValue(ref _lastCheckDate, value);
        }

        private DateTime? _lastPostedDate;
        /// <summary>
        /// Unlike LastCheckDate, this column is marked IgnoreOnUpdate and hidden from grids.
        /// </summary>
        [DbColumn("last_posted", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public DateTime? LastPostedDate
        {
            get => _lastPostedDate;
            set => SetValue(ref _lastPostedDate, value);
        }

        #endregion Properties

        /// <summary>
        /// The last posted date in the culture's short date pattern, or blank when nothing was posted yet.
        /// </summary>
        [Browsable(false)]
        public string LastPostedDateDisplayText => LastPostedDate == null ? "" : LastPostedDate.Value.ToShortDateString();

        #region ISystemListRecordDto Members

        /// <summary>
        /// Two auto-posts for the same status show the same text here. Only DataValueProperty, the
        /// StatusAutoPostId, tells them apart in a list.
        /// </summary>
        [Browsable(false)]
        public string DisplayValueProperty
        {
            get => StatusName;
            set => StatusName = value;
        }

        [Browsable(false)]
        public int DataValueProperty
        {
            get => StatusAutoPostId;
            set => StatusAutoPostId = value;
        }

        /// <summary>
        /// Auto-posts have no default entry.
        /// </summary>
        [Browsable(false)]
        public bool IsDefaultProperty { get; set; }

        #endregion ISystemListRecordDto Members
    }
}
