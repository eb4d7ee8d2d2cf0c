/*
 * Holds one attendance auto-post row for an activity. The list is read through
 * sp_ACT_GetAttendanceAutoPosts with a pvActivityId parameter, and each row is written back
 * through sp_ACT_ModifyAttendanceAutoPost. Each property maps to a result column through DbColumn,
 * and each setter stores its value through the DtoBase SetValue helper. The id properties and
 * their text fields are hidden from grids. The name, amount and flag properties carry display
 * names, widths, sort order and display types that shape the grid.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;

namespace prironor.Shared.DTOs.Activities
{
    [StoredProcedureUpdate("sp_ACT_ModifyAttendanceAutoPost")]
    [StoredProcedureGetMultiple("sp_ACT_GetAttendanceAutoPosts", "pvActivityId")]
    public class ActivityAttendanceAutoPostDto : DtoBase
    {
        /// <summary>
        /// Backing fields for the properties below; each setter passes its field by reference to
        /// SetValue.
        /// </summary>
        private int _id;
        private int _activityId;
        private int _statusId;
        private int _postingTypeId;
        private string _checkNumber;
        private int _paymentMethodId;
        private string _comments;
        private string _statusName;
        private string _postingTypeName;
        private decimal _amount;
        private string _paymentMethodName;
        private bool _isOptional;
        private bool _isActive;


        /// <summary>
        /// IsKey marks Id as the row's key column. Like the other id properties, Browsable(false)
        /// keeps it out of grids.
        /// </summary>
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int Id
        {
            get { return _id; }
            set { SetValue(ref _id, value); }
        }

        [DbColumn("act_id")]
        [Browsable(false)]
        public int ActivityId
        {
            get { return _activityId; }
            set { SetValue(ref _activityId, value); }
        }

        /// <summary>
        /// StatusId and PaymentMethodId carry ZeroIntIsNull; ActivityId and PostingTypeId do not.
        /// </summary>
        [DbColumn("status_id", ZeroIntIsNull = true)]
        [Browsable(false)]
        public int StatusId
        {
            get { return _statusId; }
            set { SetValue(ref _statusId, value); }
        }

        [DbColumn("posting_type_id")]
        [Browsable(false)]
        public int PostingTypeId
        {
            get { return _postingTypeId; }
            set { SetValue(ref _postingTypeId, value); }
        }

        /// <summary>
        /// MaxLength(12) is a data-annotation length limit on the check number string; Comments
        /// below is limited to 200.
        /// </summary>
        [DbColumn("check_number")]
        [MaxLength(12)]
        [Browsable(false)]
        public string CheckNumber
        {
            get { return _checkNumber; }
            set { SetValue(ref _checkNumber, value); }
        }

        [DbColumn("method_id", ZeroIntIsNull = true)]
        [Browsable(false)]
        public int PaymentMethodId
        {
            get { return _paymentMethodId; }
            set { SetValue(ref _paymentMethodId, value); }
        }

        [DbColumn("comments")]
        [MaxLength(200)]
        [Browsable(false)]
        public string Comments
        {
            get { return _comments; }
            set { SetValue(ref _comments, value); }
        }


        /// <summary>
        /// StatusName is flagged IgnoreOnUpdate, as is PaymentMethodName. It is the first grid sort
        /// column, and PostingTypeName is second.
        /// </summary>
        [DbColumn("statusname", IgnoreOnUpdate = true)]
        [DisplayName("Status")]
        [GridColumnWidth(100)]
        [GridColumnSort(1)]
        public string StatusName
        {
            get { return _statusName; }
            set { SetValue(ref _statusName, value); }
        }

        [DbColumn("posting_type_name")]
        [DisplayName("Posting Type")]
        [GridColumnWidth(130)]
        [GridColumnSort(2)]
        public string PostingTypeName
        {
            get { return _postingTypeName; }
            set { SetValue(ref _postingTypeName, value); }
        }

        /// <summary>
        /// Shown with the standard currency display type and right-aligned, with no fixed width
        /// set.
        /// </summary>
        [DbColumn("amount")]
        [DisplayName("Amount")]
        [GridColumnDisplayType(prironor.Enum.ColumnDisplayTypeEnum.ColDisplayTypeNumber_StandardCurrency)]
        [GridColumnAlignment(ContentAlignment.MiddleRight)]
        public decimal Amount
        {
            get { return _amount; }
            set { SetValue(ref _amount, value); }
        }

        [DbColumn("method_name", IgnoreOnUpdate = true)]
        [DisplayName("Method")]
        [GridColumnWidth(120)]
        public string PaymentMethodName
        {
            get { return _paymentMethodName; }
            set { SetValue(ref _paymentMethodName, value); }
        }


        /// <summary>
        /// Both flags map to columns declared with a string DbType although the properties are
        /// bool. They render as centred checkbox columns capped at a width of 90.
        /// </summary>
        [DbColumn("optional_ind", DbType = typeof(string))]
        [DisplayName("Optional")]
        [GridColumnDisplayType(prironor.Enum.ColumnDisplayTypeEnum.ColDisplayTypeCheckbox)]
        [GridColumnAlignment(ContentAlignment.MiddleCenter)]
        [GridColumnWidthMax(90)]
        public bool IsOptional
        {
            get { return _isOptional; }
            set { SetValue(ref _isOptional, value); }
        }

        [DbColumn("active_ind", DbType = typeof(string))]
        [DisplayName("Active")]
        [GridColumnDisplayType(prironor.Enum.ColumnDisplayTypeEnum.ColDisplayTypeCheckbox)]
        [GridColumnAlignment(ContentAlignment.MiddleCenter)]
        [GridColumnWidthMax(90)]
        public bool IsActive
        {
            get { return _isActive; }
            set { SetValue(ref _isActive, value); }
        }
    }
}
