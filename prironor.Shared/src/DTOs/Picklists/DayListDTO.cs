/*
 * Describes one day entry with an integer id and a name, exposed to list controls through
 * ISystemListRecordDto and marked CachableCollection(true); unlike the database-backed picklists
 * it has no procedure or column attributes.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;


namespace prironor.Shared.DTOs.Picklists
{
	/// <summary>
	/// <para>Library.Shared.DTOs.Picklists.DayListDto</para>
	/// <para>• Class used to set properties for DayListDto objects.</para>
	/// </summary>
    [CachableCollection(true)]
    public class DayListDto : DtoBase, ISystemListRecordDto
    {
        #region Constructors (1)

        public DayListDto()
        {
        }

        #endregion Constructors

        #region Properties
	
        private int _dayId;
	    public int DayId
        {
            get => _dayId;
			set => SetValue(ref _dayId, value);
        }
	
        private string _dayName;
	    public string DayName
        {
            get => _dayName;
			set => SetValue(ref _dayName, value);
        }

        /// <summary>
        /// Formats DayId with at least two digits: 7 gives "07", 12 gives "12", and 123 stays
        /// "123".
        /// </summary>
        public string DayNumberDD => DayId.ToString("D2");

        #endregion Properties

        #region ISystemListRecordDto Members

        public string DisplayValueProperty
        {
            get => DayName;
            set => DayName = value;
        }

        public int DataValueProperty
        {
            get => DayId;
            set => DayId = value;
        }

        /// <summary>
        /// Auto-property with no link to any field, so it starts false for every day.
        /// </summary>
        public bool IsDefaultProperty
        {
            get;
            set;
        }

        #endregion
    }
}
