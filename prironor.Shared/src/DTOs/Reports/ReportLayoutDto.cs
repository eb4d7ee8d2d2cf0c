/*
 * Defines five cachable list DTOs for report option combo boxes: roster layout, orientation, line
 * number, paper kind and calculation type. The three string combo DTOs keep their display text,
 * default flag and value in plain auto-properties. ReportLineNumberDto instead stores its values
 * in SetValue-backed fields and exposes them again through its IComboBoxIntDto members.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Dtos;


namespace prironor.Shared.DTOs.Reports
{
    [CachableCollection(true)]
    public class ReportRosterLayoutDto : DtoBase, IComboBoxStringDto
    {
        public string DisplayValueProperty { set; get; }
        public bool IsDefaultProperty { set; get; }
        public string DataValueProperty { set; get; }
    }

    [CachableCollection(true)]
    public class ReportOrientationDto : DtoBase, IComboBoxStringDto
    {
        public string DisplayValueProperty { set; get; }
        public bool IsDefaultProperty { set; get; }
        public string DataValueProperty { set; get; }
    }

    [CachableCollection(true)]
    public class ReportLineNumberDto : DtoBase, ISystemListRecordDto, IComboBoxIntDto
    {
        #region Properties
        #region DTO Columns
        private int _lineNumber;
        public int LineNumber
        {
            get { return _lineNumber; }
            set { SetValue(ref _lineNumber, value); }
        }

        private string _displayName;
        public string DisplayName
        {
            get { return _displayName; }
            set { SetValue(ref _displayName, value); }
        }

        private bool _isDefault;
        public bool IsDefault
        {
            get { return _isDefault; }
            set { SetValue(ref _isDefault, value); }
        }
        #endregion

        #region ComboBox
        /// <summary>
        /// Each combo member is an alias for a column property, so setting DisplayValueProperty
        /// sets DisplayName through SetValue, and both always read the same value.
        /// </summary>
        public string DisplayValueProperty
        {
            get { return DisplayName; }
            set
            {
                DisplayName = value;
            }
        }
        public bool IsDefaultProperty
        {
            get { return IsDefault; }
            set
            {
                IsDefault = value;
            }
        }
        /// <summary>
        /// The line number is itself the combo value: setting DataValueProperty to 2 makes
        /// LineNumber 2.
        /// </summary>
        public int DataValueProperty
        {
            get { return LineNumber; }
            set
            {
                LineNumber = value;
            }
        }
        #endregion
        #endregion
    }

    [CachableCollection(true)]
    public class ReportPaperKindDto : DtoBase, IComboBoxStringDto
    {
        public string DisplayValueProperty { set; get; }
        public bool IsDefaultProperty { set; get; }
        public string DataValueProperty { set; get; }
    }

    /// <summary>
    /// Adds nothing to SystemListBaseDto and gives the calculation-type list its own type.
    /// </summary>
    [CachableCollection(true)]
    public class CalculationTypeDto : SystemListBaseDto
    {
    }
}
