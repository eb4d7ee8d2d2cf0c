/*
 * Abstract base for DTOs that record an item from a category, together with a comment, an updated
 * date and two spare slots each for dates, numbers and text. This class fixes only the column
 * mapping and the grid layout. CategoryName and ItemName are read for display but flagged
 * IgnoreOnUpdate. The ids ItemId and CategoryId carry the assignment and are marked with
 * RequiredProperty.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;


namespace prironor.Shared.DTOs.General
{
    public abstract class ItemUsageBaseDto : DtoBase
    {
        private string _categoryName;

        private string _itemName;

        private DateTime? _dateValue1;

        private DateTime _updatedDate;

        private string _comment;

        private int _itemId;

        private int _categoryId;

        private DateTime? _dateValue2;

        private int? _numberValue1;

        private int? _numberValue2;

        private string _textValue1;

        private string _textValue2;

        /// <summary>
        /// This name is display only, because IgnoreOnUpdate keeps it out of updates, as it does
        /// for ItemName below.
        /// </summary>
        [DbColumn("category_name", null, nameof(CategoryName), IgnoreOnUpdate = true)]
        [DisplayName("Category")]
        [GridColumnSort(1)]
        [GridColumnWidth(175)]
        public string CategoryName
        {
            get => _categoryName;
            set => SetValue(ref _categoryName, value, nameof(CategoryName));
        }

        [DbColumn("item_name", null, nameof(ItemName), IgnoreOnUpdate = true)]
        [DisplayName("Item")]
        [GridColumnSort(2)]
        [GridColumnWidth(175)]
        public string ItemName
        {
            get => _itemName;
            set => SetValue(ref _itemName, value, nameof(ItemName));
        }

        /// <summary>
        /// Of the spare slots, only DateValue1 is shown in the grid. It appears as a short date and
        /// is third in the sort order, after category and item.
        /// </summary>
        [DbColumn("assigned_date", null, nameof(DateValue1))]
        [DisplayName("Date")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.DateTimeShort)]
        [GridColumnSort(3, true)]
        public DateTime? DateValue1
        {
            get => _dateValue1;
            set => SetValue(ref _dateValue1, value, nameof(DateValue1));
        }

        /// <summary>
        /// Unlike the spare dates, this is a non-nullable DateTime, so an unset value reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        [DbColumn("updated_date", null, nameof(UpdatedDate))]
        [DisplayName("Updated")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.DateTimeShort)]
        public DateTime UpdatedDate
        {
            get => _updatedDate;
            set => SetValue(ref _updatedDate, value, nameof(UpdatedDate));
        }

        /// <summary>
        /// The comment text is limited to 500 characters, and the column also gets a grid width of
        /// 500.
        /// </summary>
        [DbColumn("assigned_comment", null, nameof(Comment))]
        [DisplayName("Comment")]
        [MaxLength(500)]
        [GridColumnWidth(500)]
        public string Comment
        {
            get => _comment;
            set => SetValue(ref _comment, value, nameof(Comment));
        }

        /// <summary>
        /// RequiredProperty carries the label "Item". Because the property is an int, 0 is its
        /// unset value rather than null.
        /// </summary>
        [DbColumn("assigned_item_id", null, nameof(ItemId))]
        [Browsable(false)]
        [RequiredProperty("Item")]
        public int ItemId
        {
            get => _itemId;
            set => SetValue(ref _itemId, value, nameof(ItemId));
        }

        [DbColumn("assigned_category_id", null, nameof(CategoryId))]
        [Browsable(false)]
        [RequiredProperty("Category")]
        public int CategoryId
        {
            get => _categoryId;
            set => SetValue(ref _categoryId, value, nameof(CategoryId));
        }

        /// <summary>
        /// The second date slot and the number and text slots are hidden from the grid. Their
        /// columns follow the same assigned_ prefix as the visible ones.
        /// </summary>
        [DbColumn("assigned_date2", null, nameof(DateValue2))]
        [Browsable(false)]
        public DateTime? DateValue2
        {
            get => _dateValue2;
            set => SetValue(ref _dateValue2, value, nameof(DateValue2));
        }

        [DbColumn("assigned_nbr", null, nameof(NumberValue1))]
        [Browsable(false)]
        public int? NumberValue1
        {
            get => _numberValue1;
            set => SetValue(ref _numberValue1, value, nameof(NumberValue1));
        }

        [DbColumn("assigned_nbr2", null, nameof(NumberValue2))]
        [Browsable(false)]
        public int? NumberValue2
        {
            get => _numberValue2;
            set => SetValue(ref _numberValue2, value, nameof(NumberValue2));
        }

        /// <summary>
        /// Each text slot is limited to 20 characters, far shorter than the 500 allowed for
        /// Comment.
        /// </summary>
        [DbColumn("assigned_text", null, nameof(TextValue1))]
        [Browsable(false)]
        [MaxLength(20)]
        public string TextValue1
        {
            get => _textValue1;
            set => SetValue(ref _textValue1, value, nameof(TextValue1));
        }

        [DbColumn("assigned_text2", null, nameof(TextValue2))]
        [Browsable(false)]
        [MaxLength(20)]
        public string TextValue2
        {
            get => _textValue2;
            set => SetValue(ref _textValue2, value, nameof(TextValue2));
        }

        /// <summary>
        /// The constructor is protected and the class is abstract, so instances exist only as
        /// derived types.
        /// </summary>
        protected ItemUsageBaseDto()
        { }
    }
}
