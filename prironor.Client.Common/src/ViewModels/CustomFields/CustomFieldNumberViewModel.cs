/*
 * Configures the shared numeric base with the Decimal format type like the decimal field, but
 * passes 0 where that field passes 2 and 9999999999 where it passes 9999999999.9.
 */
#region [ Usings ]

using prironor.Shared.DTOs.General;

#endregion [ Usings ]

using prironor.Enum;

namespace prironor.Client.Common.ViewModels.CustomFields
{
    public class CustomFieldNumberViewModel : CustomFieldNumericViewModel
    {
        #region [ Ctor ]

        /// <inheritdoc />
        public CustomFieldNumberViewModel(VmServicePkg svcPkg)
            : base(svcPkg, NumericFormatType.Decimal, 0, "Right", 0d, 9999999999d, "") { }

        #endregion [ Ctor ]
    }
}
