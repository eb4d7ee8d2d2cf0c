/*
 * Shows one of four entry controls for a custom field's value, chosen by its data type and
 * criteria, and sets that control's limits and tooltip. The controls are stacked at the text box's
 * position. SetupDataEntryField must run first: it stores the data type and criteria that
 * SetFieldLimit and GetCurrentDataType read later. Static helpers compute the largest whole number
 * that fits in a digit count, and copy column defaults onto a custom field DTO by property name.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Results;

namespace prironor.Client.Common.Helpers
{
    public class CustomFieldMaintHelper : ICustomFieldMaintHelper
    {
        private readonly IMtUserControl _parentUserControl;
        private readonly MtTextBoxControl _textField;
        private readonly MtDateBox _dateField;
        private readonly MtSpinControl _numberField;
        private readonly MtToggle _booleanField;
        /// <summary>
        /// Set by SetupDataEntryField; until then both fields hold their enum's default value.
        /// </summary>
        private ColumnDataType _currentDataType;
        private CustomFieldCriteriaType _currentCriteriaType;

        public CustomFieldMaintHelper(MtTextBoxControl textEntryField, MtDateBox dateEntryField, MtSpinControl numberEntryField, MtToggle booleanEntryField)
        {
            _textField = textEntryField;
            _dateField = dateEntryField;
            _numberField = numberEntryField;
            _booleanField = booleanEntryField;
            // All four controls share the text box's spot, and only the text box starts visible,
            // so showing one and hiding the rest swaps the editor in place.
            _numberField.Location = _textField.Location;
            _dateField.Location = _textField.Location;
            _booleanField.Location = _textField.Location;
            _numberField.Visible = false;
            _dateField.Visible = false;
            _booleanField.Visible = false;
            // A zero minimum matches the "Number between 0 and ..." tooltips set in SetFieldLimit.
            _numberField.Minimum = 0;
            // The text box's parent must implement IMtUserControl, because SetupDataEntryField
            // suspends and resumes its layout.
            _parentUserControl = _textField.Parent as IMtUserControl;
        }

        public string LimitTip { get; private set; }

        /// <summary>
        /// Uses the data type stored by the last SetupDataEntryField call; any type not listed
        /// below leaves every control unchanged.
        /// </summary>
        public void SetFieldLimit(int limit)
        {
            switch (_currentDataType)
            {
                case ColumnDataType.Money:
                case ColumnDataType.Percent:
                    // Allows two decimals above the whole-number maximum, e.g. limit 3 gives 999 +
                    // 0.99 = 999.99.
                    decimal decimalNumber = GetMaxNumberBasedOnFieldLength(limit) + (decimal)0.99;
                    _numberField.Maximum = decimalNumber;
                    _numberField.ToolTipText = $@"Number between 0 and {_numberField.Maximum}";
                    break;
                case ColumnDataType.Numeric:                
                    // Whole numbers only, e.g. limit 4 gives a maximum of 9999.
                    _numberField.Maximum = GetMaxNumberBasedOnFieldLength(limit);
                    _numberField.ToolTipText = $@"Number between 0 and {_numberField.Maximum}";
                    break;
                case ColumnDataType.Date:
                    _dateField.ToolTipText = "Must be a valid date";
                    break;
                case ColumnDataType.Text:
                    _textField.MaxLength = limit;
                    _textField.ToolTipText = $@"Max of {_textField.MaxLength} characters";
                    break;
            }
        }

        public void SetupDataEntryField(CustomFieldDataTypeDto columnDataTypeDto, CustomFieldCriteriaTypeDto columnCriteriaTypeDto)
        {
            _currentDataType = EnumHelper.GetEnumById<ColumnDataType>(columnDataTypeDto.DataTypeId);
            // Unlike the data type lookup, the criteria lookup is given EqualTo as its fallback.
            _currentCriteriaType = EnumHelper.GetEnumById(columnCriteriaTypeDto.CriteriaTypeId, CustomFieldCriteriaType.EqualTo);

            // Layout is suspended while controls are hidden and shown, so the parent lays out once
            // at ResumeLayout.
            _parentUserControl.SuspendLayout();
            HideAllFields();
            LimitTip = string.Empty;
            switch (_currentDataType)
            {
                case ColumnDataType.Text:
                    // A Text field tested with IsTrue is edited with the toggle, not the text box.
                    if (_currentCriteriaType == CustomFieldCriteriaType.IsTrue)
                    {
                        _booleanField.Show();
                    }
                    else
                    {
                        _textField.Show();
                    }
                    break;
                case ColumnDataType.Date:
                    _dateField.Show();
                    break;
                case ColumnDataType.Numeric:
                case ColumnDataType.Money:
                case ColumnDataType.Percent:
                    _numberField.Show();
                    // Lets the spin control be left empty instead of forcing a number.
                    _numberField.EnableNullValueInput = true;
                    switch (_currentDataType)
                    {
                        case ColumnDataType.Numeric:
                            _numberField.DecimalPlaces = 0;
                            break;
                        case ColumnDataType.Money:
                        case ColumnDataType.Percent:
                            _numberField.DecimalPlaces = 2;
                            break;
                    }

                    break;
            }
            // Dates and IsTrue criteria get no range tip, so LimitTip stays empty; e.g.
            // MaxFieldLength 10 otherwise gives "Range: 1 - 10".
            if (_currentDataType != ColumnDataType.Date && 
                _currentCriteriaType != CustomFieldCriteriaType.IsTrue)
            {
                LimitTip = $@"Range: 1 - {columnDataTypeDto.MaxFieldLength}";
            }

            _parentUserControl.ResumeLayout();
        }

        public ColumnDataType GetCurrentDataType()
        {
            return _currentDataType;
        }

        /// <summary>
        /// Builds a string of length nines and parses it, e.g. 5 gives 99999; zero or negative
        /// gives 0. A length of 10 or more exceeds int range, and int.Parse then throws
        /// OverflowException.
        /// </summary>
        public static int GetMaxNumberBasedOnFieldLength(int length)
        {
            if (length <= 0) return 0;
            return int.Parse(new string('9', length));
        }

        /// <summary>
        /// Instance entry point to the static calculation.
        /// </summary>
        public int GetMaxNumberForLength(int length)
        {
            return GetMaxNumberBasedOnFieldLength(length);
        }

        /// <summary>
        /// The IResult from SetCustomFieldDefaults is not checked here, so on an unknown column the
        /// DTO comes back holding only the defaults applied before that entry.
        /// </summary>
        public static CustomFieldDataDto GetDefaultCustomFieldDto(WorkspaceTypeEnum workspaceType, BindingList<CustomFieldDefaultsDto> defaultDataList)
        {
            var customFieldDto = new CustomFieldDataDto { WorkspaceTypeId = (int)workspaceType };
            SetCustomFieldDefaults(customFieldDto, defaultDataList);
            return customFieldDto;
        }

        /// <summary>
        /// For each default, sets the property named by ColumnNameSourceProperty to the column
        /// name. When a default value exists, it also sets the property named by
        /// ColumnNameProperty, skipping it silently if absent. It returns an AppError at the first
        /// missing source property, leaving earlier entries set. An empty list gives Ok.
        /// </summary>
        public static IResult SetCustomFieldDefaults(CustomFieldDataDto customFieldDto, BindingList<CustomFieldDefaultsDto> defaultDataList)
        {
            foreach (var defaultsDto in defaultDataList)
            {
                var property = customFieldDto.Properties.FirstOrDefault(p => p.Name == defaultsDto.ColumnNameSourceProperty);
                if (property == null)
                {
                    return new AppError($@"{defaultsDto.ColumnDisplayName} is not a valid custom field.");
                }

                property.SetValue(customFieldDto, defaultsDto.ColumnName);
                if (defaultsDto.HasDefaultValue)
                {
                    property = customFieldDto.Properties.FirstOrDefault(p => p.Name == defaultsDto.ColumnNameProperty);
                    if (property != null)
                    {
                        property.SetValue(customFieldDto, defaultsDto.DefaultValue);
                    }
                }
            }

            return new Ok();
        }

        private void HideAllFields()
        {
            _textField.Hide();
            _dateField.Hide();
            _numberField.Hide();
            _booleanField.Hide();
        }
    }
}
