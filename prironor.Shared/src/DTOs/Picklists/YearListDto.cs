using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Picklists
{
    /// <summary>
    /// Years around the current one, filled in code; YearId -1 is the "(All)" entry.
    /// </summary>
    [CachableCollection(false)]
    public class YearListDto : DtoBase, ISystemListRecordDto
    {
        #region Properties

        private int _yearId;
        /// <summary>
        /// The year itself, or -1 for "(All)".
        /// </summary>
        public int YearId
        {
            get => _yearId;
            set => SetValue(ref _yearId, value);
        }

        private string _yearName;
        public string YearName
        {
            get => _yearName;
            set => SetValue(ref _yearName, value);
        }

        #endregion Properties

        #region ISystemListRecordDto Members

        public int DataValueProperty
        {
            get => YearId;
            set => YearId = value;
        }

        public string DisplayValueProperty
        {
            get => YearName;
            set => YearName = value;
        }

        private bool _isDefaultProperty;
        /// <summary>
        /// Set on the one entry a new selection starts from.
        /// </summary>
        public bool IsDefaultProperty
        {
            get => _isDefaultProperty;
            set => SetValue(ref _isDefaultProperty, value);
        }

        #endregion ISystemListRecordDto Members
    }
}
