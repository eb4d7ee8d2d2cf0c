/*
 * Backs a custom field limited to a list of options loaded through DataSvc for one custom field
 * column. Selecting an option writes its code and label to the inherited DataValue and
 * DisplayValue, and clearing the selection nulls both. OnInitialize fills Options, which
 * ReloadCustomFieldValue needs to map a stored code back to an option; unlike the editable
 * variant, a stored value missing from the list is dropped.
 */
#region [ Usings ]

using System;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;

using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

#endregion [ Usings ]

namespace prironor.Client.Common.ViewModels.CustomFields
{
    public class CustomFieldDropDownViewModel : CustomFieldViewModelBase
    {
        #region [ Ctor ]

        public CustomFieldDropDownViewModel(VmServicePkg svcPkg, CustomFieldColumnDetailDto customFieldColumnDetail)
            : base(svcPkg)
        {
            // Only LoadOptionList uses this, for the ColumnId passed to the data service.
            _columnMetadata = customFieldColumnDetail;
        }

        #endregion [ Ctor ]

        #region [ Binding Properties ]

        private readonly CustomFieldColumnDetailDto _columnMetadata;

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
                DataValue = SelectedOption?.DataValueProperty;
                DisplayValue = SelectedOption?.DisplayValueProperty;
            }

        }

        #endregion [ Binding Properties ]

        #region [ Base Method Overrides ]

        protected override IResult OnInitialize(object[] args)
        {
            // No option is selected after loading, so DisplayValue stays null until a reload or a
            // user choice, and DataValue is not reset here.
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
            // Null-safe so a reload after a failed load clears the field instead of throwing; the
            // compare is ordinal and case-sensitive.
            IComboBoxStringDto valueFound = Options?.FirstOrDefault(p => p.DataValueProperty == value?.ToString());
            if (valueFound != null)
            {
                SelectedOption = valueFound;
                OriginalDataValue = DataValue;
            }
            else
            {
                // Any unmatched value, including null, clears the field and leaves
                // OriginalDataValue as it was.
                Clear();
            }
        }

        #endregion [ Base Method Overrides ]

        #region [ Private Methods ]

        private void LoadOptionList()
        {
            CustomFieldOptionListForCriteriaDto defaultItem = new CustomFieldOptionListForCriteriaDto { ListValue = "", IsDefaultProperty = true };

            BindingList<CustomFieldOptionListForCriteriaDto> optionsList;
            try
            {
                optionsList = DataSvc.GetCollection<CustomFieldOptionListForCriteriaDto>(_columnMetadata.ColumnId);
            }
            catch (Exception ex)
            {
                // On failure the error is reported and Options keeps its previous value, which is
                // null on the first load.
                ExceptionSvc.HandleException(ex);
                return;
            }
            var tmpList = new List<IComboBoxStringDto>();
            if (optionsList != null)
            {
                // The blank default entry heads the list only when the fetch returned a list; a
                // null result gives an empty Options.
                tmpList.Add(defaultItem);
                tmpList.AddRange(optionsList);
            }
            Options = new BindingList<IComboBoxStringDto>(tmpList);
        }

        #endregion [ Private Methods ]
    }
}
