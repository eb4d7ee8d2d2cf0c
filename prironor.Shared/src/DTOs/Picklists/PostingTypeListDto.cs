/*
 * Holds one posting type row: name, a debit or credit indicator and its display name, availability
 * id and name, minimum, maximum and default amounts, receipt, default and active flags, and an
 * update timestamp. The class names a fetch procedure taking pvAvail_Id and a modify procedure,
 * and DbColumn attributes map each stored property to its column. Read-only properties computed
 * from the mapped ones test the indicator for debit or credit and build a combined dropdown label.
 * IsSelected keeps selection state on the object only, and IsDefaultProperty forwards to
 * IsDefault.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

using System;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Picklists
{
    /// <summary>
    /// The parameter name pvAvail_Id is passed here as a single string, where ItemListDto passes an
    /// array.
    /// </summary>
    [CachableCollection(false)]
    [StoredProcedureGetMultiple("sp_LST_GetPostingTypes", "pvAvail_Id")]
    [StoredProcedureUpdate("sp_LST_ModifyPostingType")]
    public class PostingTypeListDto : DtoBase, IMultiSelectDto, ISystemListRecordDto, IComboBoxExtDto
    {
        #region Private Vars

        private int _postingTypeId;
        private string _postingTypeName;
        private string _debitCreditName;
        private string _debitCreditType;
        private string _availabilityName;
        private decimal _minAmount;
        private decimal _maxAmount;
        private decimal _defaultAmount;
        private bool _isGenerateReceipt;
        private bool _isDefault;
        private bool _isActive;
        private DateTime _updatedDateTime;
        private int _availabilityId;
        private bool _isSelected;

        #endregion


        #region Properties

        /// <summary>
        /// Exact, case-sensitive comparison with "D": "d", " D" or null all give false.
        /// IsCreditPostingType does the same with "C", so any other indicator makes both false.
        /// </summary>
        public bool IsDebitPostingType { get => DebitCreditType == "D"; }

        public bool IsCreditPostingType { get => DebitCreditType == "C"; }


        [DbColumn("id", IsKey = true, PropertyName = nameof(PostingTypeId))]
        public int PostingTypeId
        {
            get { return _postingTypeId; }
            set { SetValue(ref _postingTypeId, value, nameof(PostingTypeId)); }
        }

        
        [DbColumn("post_type", PropertyName = nameof(PostingTypeName))]
        [DisplayName("Name")]
        [RequiredProperty("Posting Type", false)]
        [GridColumnSort(sortOrder: 1, sortAscending: false)]
        [MaxLength(20)]
        [GridColumnWidth(130)]
        public string PostingTypeName
        {
            get { return _postingTypeName; }
            set { SetValue(ref _postingTypeName, value, nameof(PostingTypeName)); }
        }


        /// <summary>
        /// Flagged IgnoreOnUpdate, like AvailabilityName, while DebitCreditType and AvailabilityId
        /// are mapped without that flag.
        /// </summary>
        [DbColumn("debit_credit_name", IgnoreOnUpdate = true, PropertyName = nameof(DebitCreditName))]
        [DisplayName("Type")]
        [GridColumnWidth(80)]
        public string DebitCreditName
        {
            get { return _debitCreditName; }
            set { SetValue(ref _debitCreditName, value, nameof(DebitCreditName)); }
        }


        /// <summary>
        /// Raw indicator tested by IsDebitPostingType and IsCreditPostingType; it has no MaxLength
        /// or display attributes.
        /// </summary>
        [DbColumn("debit_credit_ind", PropertyName = nameof(DebitCreditType))]
        public string DebitCreditType
        {
            get { return _debitCreditType; }
            set { SetValue(ref _debitCreditType, value, nameof(DebitCreditType)); }
        }


        [DbColumn("avail_name", IgnoreOnUpdate =true, PropertyName = nameof(AvailabilityName))]
        [DisplayName("Available To")]
        [GridColumnWidth(150)]
        public string AvailabilityName
        {
            get { return _availabilityName; }
            set { SetValue(ref _availabilityName, value, nameof(AvailabilityName)); }
        }


        /// <summary>
        /// MinAmount, MaxAmount and DefaultAmount are stored as given, and this class applies no
        /// ordering or range between them.
        /// </summary>
        [DbColumn("min_amt", PropertyName = nameof(MinAmount))]
        public decimal MinAmount
        {
            get { return _minAmount; }
            set { SetValue(ref _minAmount, value, nameof(MinAmount)); }
        }


        [DbColumn("max_amt", PropertyName = nameof(MaxAmount))]
        public decimal MaxAmount
        {
            get { return _maxAmount; }
            set { SetValue(ref _maxAmount, value, nameof(MaxAmount)); }
        }


        [DbColumn("default_amt", PropertyName = nameof(DefaultAmount))]
        public decimal DefaultAmount
        {
            get { return _defaultAmount; }
            set { SetValue(ref _defaultAmount, value, nameof(DefaultAmount)); }
        }


        [DbColumn("gen_receipt_ind", DbType = typeof(string), PropertyName = nameof(IsGenerateReceipt))]
        [DisplayName("Receipt")]
        [GridColumnDisplayType(prironor.Enum.ColumnDisplayTypeEnum.TELERIK_CheckBox)]
        [GridColumnWidthMax(75)]
        public bool IsGenerateReceipt
        {
            get { return _isGenerateReceipt; }
            set { SetValue(ref _isGenerateReceipt, value, nameof(IsGenerateReceipt)); }
        }


        [DbColumn("default_ind", DbType = typeof(string), PropertyName = nameof(IsDefault))]
        [DisplayName("Default")]
        [GridColumnDisplayType(prironor.Enum.ColumnDisplayTypeEnum.TELERIK_CheckBox)]
        public bool IsDefault
        {
            get { return _isDefault; }
            set { SetValue(ref _isDefault, value, nameof(IsDefault)); }
        }


        /// <summary>
        /// IsActive is the only flag here with DefaultValue true; the IsDefault and
        /// IsGenerateReceipt mappings declare no default.
        /// </summary>
        [DbColumn("active_ind", DbType = typeof(string), PropertyName = nameof(IsActive),DefaultValue=true)]
        [DisplayName("Active")]
        [GridColumnDisplayType(prironor.Enum.ColumnDisplayTypeEnum.TELERIK_CheckBox)]
        public bool IsActive
        {
            get { return _isActive; }
            set { SetValue(ref _isActive, value, nameof(IsActive)); }
        }


        /// <summary>
        /// A non-nullable DateTime, so an unset value reads as DateTime.MinValue.
        /// </summary>
        [DbColumn("updated_date", PropertyName = nameof(UpdatedDateTime))]
        public DateTime UpdatedDateTime
        {
            get { return _updatedDateTime; }
            set { SetValue(ref _updatedDateTime, value, nameof(UpdatedDateTime)); }
        }


        /// <summary>
        /// Availability key that pairs with AvailabilityName; it has no display attributes, so only
        /// the name carries grid settings.
        /// </summary>
        [DbColumn("avail_id", PropertyName = nameof(AvailabilityId))]
        public int AvailabilityId
        {
            get { return _availabilityId; }
            set { SetValue(ref _availabilityId, value, nameof(AvailabilityId)); }
        }

        #endregion


        #region IMultiSelectDto

        public string DisplayValueProperty
        {
            get { return PostingTypeName; }
            set { PostingTypeName = value; }
        }


        public int DataValueProperty
        {
            get { return PostingTypeId; }
            set { PostingTypeId = value; }
        }


        /// <summary>
        /// Has its own field and SetValue call but no DbColumn, so selection is not part of the
        /// mapped row.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetValue(ref _isSelected, value, nameof(IsSelected)); }
        }

        #endregion

        #region ISystemListRecordDto

        /// <summary>
        /// Forwards to IsDefault, sharing the default_ind flag.
        /// </summary>
        public bool IsDefaultProperty
        {
            get { return IsDefault; }
            set { IsDefault = value; }
        }

        #endregion

        /// <summary>
        /// Read-only label computed from PostingTypeName and DebitCreditName. For example, "Dues"
        /// and "Debit" give "Dues (Debit)". A null part becomes empty, so a null type name gives
        /// "Dues ()".
        /// </summary>
        public string DropdownValueProperty { get => PostingTypeName + " (" + DebitCreditName + ")"; }
    }
}
