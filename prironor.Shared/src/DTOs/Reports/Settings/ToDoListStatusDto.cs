using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Reports.Settings
{
    /// <summary>
    /// To-do status shown by the to-do report, filled in code: 1 open, 2 completed, 0 any.
    /// </summary>
    [CachableCollection(false)]
    public class ToDoListStatusDto : DtoBase, ISystemListRecordDto
    {

        #region ISystemListRecordDto Members

        private int _dataValueProperty;
        /// <summary>
        /// The number callers store and compare; the filling service keeps these values stable.
        /// </summary>
        public int DataValueProperty
        {
            get => _dataValueProperty;
            set => SetValue(ref _dataValueProperty, value);
        }

        private string _displayValueProperty;
        public string DisplayValueProperty
        {
            get => _displayValueProperty;
            set => SetValue(ref _displayValueProperty, value);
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
