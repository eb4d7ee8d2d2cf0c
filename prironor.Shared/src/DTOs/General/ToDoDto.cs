/*
 * Represents one to-do row that maps to columns and binds to a grid. Each stored value has a
 * DbColumn attribute and a setter through SetValue. Grid presentation comes from the Browsable,
 * DisplayName and GridColumnDisplayType attributes, and only Description, DueDate and IsComplete
 * are left visible. IsComplete is the only setter with extra behaviour. IsCopy stands outside the
 * scheme as a plain auto-property with no column and no SetValue call.
 */
using System;
using System.ComponentModel;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.General
{
    /// <summary>
    /// A to-do item for a record (RecordType says whether member, group or user; RecordId which one),
    /// with its due date, creation and completion. OnCompletedStatusChanged is raised with the new
    /// state when IsComplete changes.
    /// </summary>
    public class ToDoDto : DtoBase
    {
        /// <summary>
        /// Raised with the new value when IsComplete changes.
        /// </summary>
        public event EventHandler<bool> OnCompletedStatusChanged;

        /// <summary>
        /// IsKey in its DbColumn marks this as the class's only key column. Browsable(false) keeps
        /// it out of grids and designers that honour that attribute.
        /// </summary>
        private int _toDoId;
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int ToDoId
        {
            get => _toDoId;
            set => SetValue(ref _toDoId, value, nameof(ToDoId));
        }

        private int _recordType;
        [DbColumn("record_type")]
        [Browsable(false)]
        public int RecordType
        {
            get => _recordType;
            set => SetValue(ref _recordType, value, nameof(RecordType));
        }

        private int _recordId;
        [DbColumn("record_id")]
        [Browsable(false)]
        public int RecordId
        {
            get => _recordId;
            set => SetValue(ref _recordId, value, nameof(RecordId));
        }

        private string _description;
        [DbColumn("description")]
        [DisplayName("Description")]
        public string Description
        {
            get => _description;
            set => SetValue(ref _description, value, nameof(Description));
        }

        private DateTime _dueDate;
        [DbColumn("due_date")]
        [DisplayName("Due")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.Date)]
        public DateTime DueDate
        {
            get => _dueDate;
            set => SetValue(ref _dueDate, value, nameof(DueDate));
        }

        /// <summary>
        /// AdvanceDays is stored beside DueDate, but nothing in this class derives one from the
        /// other.
        /// </summary>
        private int _advanceDays;
        [DbColumn("advance_days")]
        [Browsable(false)]
        public int AdvanceDays
        {
            get => _advanceDays;
            set => SetValue(ref _advanceDays, value, nameof(AdvanceDays));
        }

        private DateTime _createdDate;
        [DbColumn("created_date")]
        [Browsable(false)]
        public DateTime CreatedDate
        {
            get => _createdDate;
            set => SetValue(ref _createdDate, value, nameof(CreatedDate));
        }

        private int _createdByUserId;
        [DbColumn("created_by_user_id")]
        [Browsable(false)]
        public int CreatedByUserId
        {
            get => _createdByUserId;
            set => SetValue(ref _createdByUserId, value, nameof(CreatedByUserId));
        }

        /// <summary>
        /// Flagged IgnoreOnUpdate while CreatedByUserId is not. The two user-name columns, creator
        /// and completer, both carry this flag, and the two user-id columns do not.
        /// </summary>
        private string _createdByUserName;
        [DbColumn("created_by_user_name", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string CreatedByUserName
        {
            get => _createdByUserName;
            set => SetValue(ref _createdByUserName, value, nameof(CreatedByUserName));
        }

        /// <summary>
        /// Nullable, so an item with no completion can hold no date. CompletedByUserId is a plain
        /// int carrying ZeroIntIsNull instead.
        /// </summary>
        private DateTime? _completedDate;
        [DbColumn("completed_date")]
        [Browsable(false)]
        public DateTime? CompletedDate
        {
            get => _completedDate;
            set => SetValue(ref _completedDate, value, nameof(CompletedDate));
        }

        private int _completedByUserId;
        [DbColumn("completed_by_user_id", ZeroIntIsNull = true)]
        [Browsable(false)]
        public int CompletedByUserId
        {
            get => _completedByUserId;
            set => SetValue(ref _completedByUserId, value, nameof(CompletedByUserId));
        }

        private string _completedByUserName;
        [DbColumn("completed_by_user_name", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string CompletedByUserName
        {
            get => _completedByUserName;
            set => SetValue(ref _completedByUserName, value, nameof(CompletedByUserName));
        }

        private DateTime _updatedDate;
        [DbColumn("updated_date")]
        [Browsable(false)]
        public DateTime UpdatedDate
        {
            get => _updatedDate;
            set => SetValue(ref _updatedDate, value, nameof(UpdatedDate));
        }

        private bool _isComplete;
        /// <summary>
        /// DbType is set to string for this column, so the stored type differs from the bool that
        /// GridColumnDisplayType Bool shows in the grid. The other indicator columns in these
        /// classes use the same arrangement.
        /// </summary>
        [DbColumn("complete_ind", DbType = typeof(string))]
        [DisplayName("Done")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.Bool)]
        public bool IsComplete
        {
            get => _isComplete;
            set
            {
                // The event is raised only when SetValue returns true, and handlers get the value
                // just assigned. The ?. call means an item with no subscribers is set without
                // error. For example, setting IsComplete from false to true passes true to each
                // handler once.
                if (SetValue(ref _isComplete, value, nameof(IsComplete)))
                {
                    OnCompletedStatusChanged?.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// True for a record copied from another one and not saved yet.
        /// </summary>
        [Browsable(false)]
        public bool IsCopy { get; set; }
    }
}
