#region [ Usings ]

using System;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.ViewModels;

#endregion [ Usings ]

namespace prironor.Client.Common.ViewModels.CustomFields
{
    /// <summary>
    /// Base of the view models behind one custom field editor. Each field type sets DataValue (the
    /// value stored in the record) and DisplayValue; a change of DataValue is raised with whether
    /// it now differs from the value last loaded.
    /// </summary>
    public abstract class CustomFieldViewModelBase : MtViewModelBase, ICustomFieldViewModelBase
    {
        #region [ Ctor ]

        protected CustomFieldViewModelBase(VmServicePkg svcPkg)
            : base(svcPkg) { }

        #endregion [ Ctor ]

        #region [ Events ]

        public event EventHandler<CustomFieldDataChangedEventArgs> OnFieldDataChanged;

        #endregion [ Events ]

        #region [ Binding Properties ]

        /// <summary>Upper limit on the length of the value the field accepts</summary>
        public int MaxLength { get; set; }

        private string _dataValue;
        /// <summary>Value stored in the record</summary>
        public string DataValue
        {
            get => _dataValue;
            set
            {
                if (SetValue(ref _dataValue, value, false))
                {
                    RaiseFieldDataChanged();
                }
            }
        }

        private string _displayValue;
        /// <summary>Value as shown to the user</summary>
        public string DisplayValue
        {
            get => _displayValue;
            set => SetValue(ref _displayValue, value, false);
        }

        private string _originalDataValue;
        /// <summary>DataValue as last loaded from the record; setting it reports the field's dirty state again</summary>
        public string OriginalDataValue
        {
            get => _originalDataValue;
            protected set
            {
                _originalDataValue = value;
                RaiseFieldDataChanged();
            }
        }

        /// <summary>True when DataValue differs from the value last loaded; null and empty are the same</summary>
        public bool IsDirty => (DataValue ?? string.Empty) != (OriginalDataValue ?? string.Empty);

        #endregion [ Binding Properties ]

        #region [ Abstract Methods ]

        public abstract void Clear();

        /// <summary>
        /// Loads the record's value into the field; the loaded value becomes OriginalDataValue.
        /// </summary>
        public abstract void ReloadCustomFieldValue(object value);

        #endregion [ Abstract Methods ]

        #region [ Private Methods ]

        /// <summary>
        /// The hosting control's handle and name tell the listeners which field changed.
        /// </summary>
        private void RaiseFieldDataChanged()
        {
            var control = ParentControl as Control;
            OnFieldDataChanged?.Invoke(this, new CustomFieldDataChangedEventArgs(control?.Handle.ToString(), control?.Name, DataValue, IsDirty));
        }

        #endregion [ Private Methods ]
    }
}
