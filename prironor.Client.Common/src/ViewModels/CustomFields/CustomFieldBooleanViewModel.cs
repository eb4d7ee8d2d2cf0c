/*
 * Backs a yes/no custom field with a single toggle whose setter writes the "Y"/"N" code to
 * DataValue and "YES"/"NO" to DisplayValue. Initialize, Clear and ReloadCustomFieldValue all work
 * only by setting the toggle, so none of them leaves DataValue null.
 */
#region [ Usings ]


using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

#endregion [ Usings ]

namespace prironor.Client.Common.ViewModels.CustomFields
{
    public class CustomFieldBooleanViewModel : CustomFieldViewModelBase
    {
        #region [ Ctor ]

        public CustomFieldBooleanViewModel(VmServicePkg svcPkg)
            : base(svcPkg) { }

        #endregion [ Ctor ]

        #region [ Binding Properties ]

        private bool _toggleValue;
        /// <summary>Controls the toggle selection</summary>
        public bool ToggleValue
        {
            get => _toggleValue;
            set
            {
                SetValue(ref _toggleValue, value, false);
                DataValue = ToggleValue ? "Y" : "N";
                DisplayValue = ToggleValue ? "YES" : "NO";
            }

        }

        #endregion [ Binding Properties ]

        #region [ Base Method Overrides ]

        protected override IResult OnInitialize(object[] args)
        {
            ToggleValue = false;
            return new Ok();
        }

        public override void Clear()
        {
            ToggleValue = false;
        }

        public override void ReloadCustomFieldValue(object value)
        {
            // Only the exact string "Y" gives true; null, "N", "y" or "true" all give false, so an
            // unset stored value reloads as "N" and becomes the baseline.
            ToggleValue = value?.ToString() == "Y";
            OriginalDataValue = DataValue;
        }

        #endregion [ Base Method Overrides ]
    }
}
