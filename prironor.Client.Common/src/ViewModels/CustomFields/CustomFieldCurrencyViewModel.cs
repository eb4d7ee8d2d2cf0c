/*
 * Currency custom field that only configures the shared numeric base with the Currency format
 * type, 2, "Right", the values -9999999999.9 and 9999999999.9, and an empty string.
 */
#region [ Usings ]

using prironor.Shared.DTOs.General;

#endregion [ Usings ]

using prironor.Enum;

namespace prironor.Client.Common.ViewModels.CustomFields
{
    public class CustomFieldCurrencyViewModel : CustomFieldNumericViewModel
    {
        #region [ Ctor ]

        /// <inheritdoc />
        public CustomFieldCurrencyViewModel(VmServicePkg svcPkg)
            : base(svcPkg, NumericFormatType.Currency, 2, "Right", -9999999999.9d, 9999999999.9d, "") { }

        #endregion [ Ctor ]
    }
}
