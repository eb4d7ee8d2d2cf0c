/*
 * Offers a three-way criteria choice for a yes/no custom field: any, selected or cleared. Choosing
 * an option in SelectedOption pushes its code and label into the inherited DataValue and
 * DisplayValue, so the other members change those values only by choosing or dropping an option.
 * OnInitialize must run before ReloadCustomFieldValue, because the reload looks up the stored code
 * in Options, which only LoadOptionList fills.
 */
#region [ Usings ]

using System.Linq;

using System.ComponentModel;

using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

#endregion [ Usings ]

namespace prironor.Client.Common.ViewModels.CustomFields
{
    public class CustomFieldBoolean3StateViewModel : CustomFieldViewModelBase
    {
        #region [ Ctor ]

        public CustomFieldBoolean3StateViewModel(VmServicePkg svcPkg)
            : base(svcPkg) { }

        #endregion [ Ctor ]

        #region [ Binding Properties ]

        private BindingList<IComboBoxStringDto> _options;
        /// <summary>Drop down list options</summary>
        public BindingList<IComboBoxStringDto> Options { get => _options; set => SetValue(ref _options, value, false); }

        private IComboBoxStringDto _selectedOption;
        /// <summary>Selected drop list value</summary>
        public IComboBoxStringDto SelectedOption
        {
            get => _selectedOption;
            set
            {
                SetValue(ref _selectedOption, value, false);
                // Null-conditional reads make a null selection set both DataValue and DisplayValue
                // to null.
                DataValue = SelectedOption?.DataValueProperty;
                DisplayValue = SelectedOption?.DisplayValueProperty;
            }
        }

        #endregion [ Binding Properties ]

        #region [ Base Method Overrides ]

        protected override IResult OnInitialize(object[] args)
        {
            // DisplayValue is reset before the default option is chosen; LoadOptionList then sets
            // it to "(Any)" and DataValue to "A".
            DisplayValue = null;
            LoadOptionList();
            return new Ok();
        }

        public override void Clear()
        {
            SelectedOption = null;
            DataValue = null;
            DisplayValue = null;
        }

        public override void ReloadCustomFieldValue(object value)
        {
            // The match is an ordinal, case-sensitive string compare against the option codes: "Y"
            // finds Selected, while "y", "true" or null find nothing.
            IComboBoxStringDto valueFound = Options.FirstOrDefault(p => p.DataValueProperty == value?.ToString());
            if (valueFound != null)
            {
                SelectedOption = valueFound;
                // The baseline is recorded only after a successful match; on the Clear path
                // OriginalDataValue keeps its previous value.
                OriginalDataValue = DataValue;
            }
            else
            {
                // Clear leaves no option selected, not the "(Any)" default, so DataValue ends as
                // null.
                Clear();
            }
        }

        #endregion [ Base Method Overrides ]

        #region [ Private Methods ]

        private void LoadOptionList()
        {
            Options = new BindingList<IComboBoxStringDto>
                      {
                          new CustomFieldOptionListForCriteriaDto { DataValueProperty = "A", DisplayValueProperty = "(Any)", IsDefaultProperty = true },
                          new CustomFieldOptionListForCriteriaDto { DataValueProperty = "Y", DisplayValueProperty = "Selected"},
                          new CustomFieldOptionListForCriteriaDto { DataValueProperty = "N", DisplayValueProperty = "Cleared" }
                      };
            // Selects the option flagged as default, "A"/"(Any)", through the setter so that
            // DataValue and DisplayValue follow it.
            SelectedOption = Options.FirstOrDefault(p => p.IsDefaultProperty);
        }
        #endregion [ Private Methods ]
    }
}
