/*
 * Decimal custom field that only configures the shared numeric base with the Decimal format type,
 * 2, "Right", the values 0 and 9999999999.9, and an empty string.
 */
#region [ Usings ]

using prironor.Shared.DTOs.General;

#endregion [ Usings ]

using prironor.Enum;

namespace prironor.Client.Common.ViewModels.CustomFields
{
    public class CustomFieldDecimalViewModel : CustomFieldNumericViewModel
    {
        #region [ Ctor ]

        /// <inheritdoc />
        public CustomFieldDecimalViewModel(VmServicePkg svcPkg)
            : base(svcPkg, NumericFormatType.Decimal, 2, "Right", 0d, 9999999999.9d, "") { }

        #endregion [ Ctor ]
    }
}
