using System;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;


namespace prironor.Shared.DTOs.General
{
    /// <summary>
    /// Pick-list row for ISystemListRecordDto. Each property raises change notification through
    /// SetValue.
    /// </summary>
    [Serializable]
    public class SystemListBaseDto : DtoBase, ISystemListRecordDto
    {
        private string _displayValueProperty;
        private int _dataValueProperty;
        private bool _isDefaultProperty;

        public string DisplayValueProperty
        {
            get => _displayValueProperty;
            set => SetValue(ref _displayValueProperty, value, nameof(DisplayValueProperty));
        }

        public int DataValueProperty
        {
            get => _dataValueProperty;
            set => SetValue(ref _dataValueProperty, value, nameof(DataValueProperty));
        }

        public bool IsDefaultProperty
        {
            get => _isDefaultProperty;
            set => SetValue(ref _isDefaultProperty, value, nameof(IsDefaultProperty));
        }
    }
}
