/*
 * Holds a month's id, abbreviation and name, and exposes MonthName and MonthId as display text and
 * value for ISystemListRecordDto. Its properties carry no DbColumn mapping, and the class names no
 * stored procedure, only CachableCollection(true).
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Picklists
{
    [CachableCollection(true)]
    public class MonthListDto : DtoBase, ISystemListRecordDto
    {
        #region Private Vars

        private int _monthId;
        private string _monthAbbr;
        private string _monthName;

        #endregion


        #region Properties

        public int MonthId
        {
            get { return _monthId; }
            set { SetValue(ref _monthId, value, nameof(MonthId)); }
        }


        public string MonthAbbr
        {
            get { return _monthAbbr; }
            set { SetValue(ref _monthAbbr, value, nameof(MonthAbbr)); }
        }


        public string MonthName
        {
            get { return _monthName; }
            set { SetValue(ref _monthName, value, nameof(MonthName)); }
        }


        /// <summary>
        /// Computed on every read from MonthId with format D2: 3 gives "03", 12 gives "12". It has
        /// no field of its own.
        /// </summary>
        public string MonthNumberMM { get => MonthId.ToString("D2"); }

        #endregion


        #region ISystemListRecordDto

        public string DisplayValueProperty
        {
            get { return MonthName; }
            set { MonthName = value; }
        }


        public int DataValueProperty
        {
            get { return MonthId; }
            set { MonthId = value; }
        }


        /// <summary>
        /// Unmapped auto-property, not tied to any month field.
        /// </summary>
        public bool IsDefaultProperty { get; set; }

        #endregion
    }
}
