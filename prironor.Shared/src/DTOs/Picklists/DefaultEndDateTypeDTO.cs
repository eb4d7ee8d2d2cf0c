/*
 * Represents one choice for how a default end date is set, as a string code and a display name,
 * exposed through IComboBoxStringDto and marked CachableCollection(true). Three public constants
 * list the codes that a DataValue can be compared against.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;


namespace prironor.Shared.DTOs.Picklists
{
	/// <summary>
	/// <para>Library.Shared.DTOs.Picklists.DefaultEndDateTypeDto</para>
	/// <para>• Class used to set properties for DefaultEndDateTypeDto objects.</para>
	/// </summary>
    [CachableCollection(true)]
    public class DefaultEndDateTypeDto : DtoBase, IComboBoxStringDto
    {
        /// <summary>
        /// DayMonthChoiceDataValue and NoneDataValue have the same text as the matching constants
        /// in DefaultStartDateTypeDto; AddDataValue exists only here.
        /// </summary>
        public const string DayMonthChoiceDataValue = "DDMM";
        public const string AddDataValue = "ADD";
        public const string NoneDataValue = "NA";

        #region Constructors (1)

        public DefaultEndDateTypeDto()
        {
        }

        #endregion Constructors

        #region Properties
	
        private string _dataValue;
	    public string DataValue
        {
            get => _dataValue;
			set => SetValue(ref _dataValue, value);
        }
	
        private string _displayName;
	    public string DisplayName
        {
            get => _displayName;
			set => SetValue(ref _displayName, value);
        }

        #endregion Properties

        #region IComboBoxStringDto Members

        public string DisplayValueProperty
        {
            get => DisplayName;
            set => DisplayName = value;
        }

        /// <summary>
        /// Auto-property that is not tied to DataValue or to any column; it starts false.
        /// </summary>
        public bool IsDefaultProperty
        {
            get;
            set;
        }

        public string DataValueProperty
        {
            get => DataValue;
            set => DataValue = value;
        }

        #endregion
    }
}
