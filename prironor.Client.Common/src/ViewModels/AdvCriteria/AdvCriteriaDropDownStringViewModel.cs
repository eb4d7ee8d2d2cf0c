/*
 * Offers a drop-down of string options for one column's criterion and copies the chosen option's
 * data and display values into the criterion. At initialization the column's CriteriaTypeId picks
 * the source list: two-state checkbox options, three-state checkbox options, or the column's own
 * custom options. A criterion being edited is restored by matching its stored DataValue against
 * the loaded options.
 */
using prironor.Client.Common.ViewModels.AdvCriteriaRow;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;

namespace prironor.Client.Common.ViewModels.AdvCriteria
{
    public class AdvCriteriaDropDownStringViewModel : AdvCriteriaBaseDataEntryViewModel
    {
        /// <summary>
        /// Supplies CriteriaTypeId and ColumnId to LoadOptionList.
        /// </summary>
        private readonly ColumnDetailDto _columnDetail;
        private BindingList<IComboBoxStringDto> _optionList;
        private IComboBoxStringDto _selectedOption;

        public AdvCriteriaDropDownStringViewModel(VmServicePkg svcPkg, ColumnDetailDto columnDetail) : base(svcPkg)
        {
            _columnDetail = columnDetail;
        }

        /// <summary>
        /// List of items loaded for the column's criteria type
        /// </summary>
        public BindingList<IComboBoxStringDto> OptionList
        {
            get => _optionList;
            set => SetValue(ref _optionList, value);
        }

        public IComboBoxStringDto SelectedOption
        {
            get => _selectedOption;
            set
            {
                SetValue(ref _selectedOption, value);
                // A null selection sets both values to null.
                DataValue = SelectedOption?.DataValueProperty;
                DisplayValue = SelectedOption?.DisplayValueProperty;
            }
        }

        protected override IResult OnInitialize(object[] args)
        {
            DisplayValue = null;
            LoadOptionList();
            return new Ok();
        }

        /// <summary>
        /// Clears the selected option and its values.
        /// </summary>
        public override void Clear()
        {
            SelectedOption = null;
            DataValue = null;
            DisplayValue = null;
        }

        public override void ReloadValuesForEdit(QueryCriteriaDto criteria)
        {
            if (criteria is null) return;

            // When no option matches, the current selection and values stay unchanged.
            var display = OptionList.FirstOrDefault(p => p.DataValueProperty == criteria.DataValue);
            if (display != null) SelectedOption = display;
        }

        private void LoadOptionList()
        {
            var listOptions = new List<IComboBoxStringDto>();

            try
            {
                // LOAD BOOLEAN CHECKBOX 2-STATE
                if (_columnDetail.CriteriaTypeId == (int) CriteriaDataTypeEnum.ColumnDropDownCheckBox2State)
                {
                    var list = DataSvc.GetCollection<CheckboxOption2StateListDto>();

                    listOptions.AddRange(list.Where(p => p.DataValue != null));
                }
                // LOAD BOOLEAN CHECKBOX 3-STATE
                else if (_columnDetail.CriteriaTypeId == (int) CriteriaDataTypeEnum.ColumnDropDownCheckBox3State)
                {
                    var list = DataSvc.GetCollection<CheckboxOption3StateListDto>();

                    listOptions.AddRange(list);
                }
                // LOAD CUSTOM FIELD OPTIONS
                else if (_columnDetail.CriteriaTypeId >= (int) CriteriaDataTypeEnum.ColumnCustomDropDownString &&
                         _columnDetail.CriteriaTypeId <= (int) CriteriaDataTypeEnum.ColumnDynamicDropDownString)
                {
                    var list = DataSvc.GetCollection<CustomFieldOptionListForCriteriaDto>(_columnDetail.ColumnId);
                    // Appends a blank entry flagged as default after the column's options. This
                    // happens only when the service returned a list.
                    list?.Add(new CustomFieldOptionListForCriteriaDto
                    {
                        ListValue = string.Empty,
                        IsDefaultProperty = true
                    });
                    if (list != null)
                        listOptions.AddRange(list);
                }
                // UNSUPPORTED CRITERIA TYPE
                else
                {
                    // The notification is the only result here. OptionList then becomes an empty
                    // list.
                    Messenger.Default.Send(
                        new NotificationNotImplemented("Unable to create a text list for this CriteriaType."));
                }
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
                // On failure OptionList is not replaced and keeps its previous value.
                return;
            }

            // Only the first entry flagged as default is unflagged. For example, if a custom
            // option is flagged, the appended blank entry keeps its flag.
            var defaultVal = listOptions.FirstOrDefault(p => p.IsDefaultProperty);
            if (defaultVal != null) defaultVal.IsDefaultProperty = false;

            OptionList = new BindingList<IComboBoxStringDto>(listOptions);
        }
    }
}
