/*
 * Holds one payment method row: id key, name, a short abbreviation and a default flag. The fetch
 * and modify stored procedures are named on the class. It serves both IMultiSelectDto and
 * ISystemListRecordDto. Name and id act as display text and value. IsSelected keeps per-object
 * selection state that no column backs, and IsDefaultProperty forwards to the mapped default flag.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Picklists
{
    [CachableCollection(false)]
    [StoredProcedureGetMultiple("sp_LST_GetPaymentMethodTypes")]
    [StoredProcedureUpdate("sp_LST_ModifyPaymentMethodType")]
    public class PaymentMethodTypeListDto : DtoBase, IMultiSelectDto, ISystemListRecordDto
    {
        #region Private Vars

        private int _paymentMethodId;
        private string _paymentMethodName;
        private string _paymentMethodAbbr;
        private bool _isDefault;
        private bool _isSelected;

        #endregion


        #region Properties

        [DbColumn("id", IsKey = true, PropertyName = nameof(PaymentMethodId))]
        public int PaymentMethodId
        {
            get { return _paymentMethodId; }
            set { SetValue(ref _paymentMethodId, value, nameof(PaymentMethodId)); }
        }


        [DbColumn("method_name", PropertyName = nameof(PaymentMethodName))]
        [DisplayName("Name")]
        [GridColumnSort(sortOrder: 1, sortAscending: false)]
        [MaxLength(25)]
        [GridColumnWidthAuto]
        public string PaymentMethodName
        {
            get { return _paymentMethodName; }
            set { SetValue(ref _paymentMethodName, value, nameof(PaymentMethodName)); }
        }


        /// <summary>
        /// Capped at 3 characters by MaxLength, with a grid column width limit of 60.
        /// </summary>
        [DbColumn("method_abbr", PropertyName = nameof(PaymentMethodAbbr))]
        [DisplayName("Abbr")]
        [GridColumnWidthMax(60)]
        [MaxLength(3)]
        public string PaymentMethodAbbr
        {
            get { return _paymentMethodAbbr; }
            set { SetValue(ref _paymentMethodAbbr, value, nameof(PaymentMethodAbbr)); }
        }


        /// <summary>
        /// A bool mapped with a string DbType and shown as a checkbox; IsDefaultProperty reads and
        /// writes this property.
        /// </summary>
        [DbColumn("default_ind", DbType = typeof(string), PropertyName = nameof(IsDefault))]
        [DisplayName("Default")]
        [GridColumnDisplayType(prironor.Enum.ColumnDisplayTypeEnum.TELERIK_CheckBox)]
        public bool IsDefault
        {
            get { return _isDefault; }
            set { SetValue(ref _isDefault, value, nameof(IsDefault)); }
        }

        #endregion


        #region IMultiSelectDto

        /// <summary>
        /// Aliases PaymentMethodName, and DataValueProperty below aliases PaymentMethodId. Writes
        /// through either reach the mapped properties and their SetValue calls.
        /// </summary>
        public string DisplayValueProperty
        {
            get { return PaymentMethodName; }
            set { PaymentMethodName = value; }
        }


        public int DataValueProperty
        {
            get { return PaymentMethodId; }
            set { PaymentMethodId = value; }
        }


        /// <summary>
        /// Has its own field and SetValue call but no DbColumn, so selection is kept on the object
        /// and is not part of the mapped row.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetValue(ref _isSelected, value, nameof(IsSelected)); }
        }

        #endregion

        #region ISystemListRecordDto

        /// <summary>
        /// Forwards to IsDefault, so the interface and the default_ind column share one flag.
        /// </summary>
        public bool IsDefaultProperty
        {
            get { return IsDefault; }
            set { IsDefault = value; }
        }

        #endregion
    }
}
