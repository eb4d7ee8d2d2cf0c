using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Picklists
{
    /// <summary>
    /// One font family installed on this computer, filled in code.
    /// </summary>
    [CachableCollection(true)]
    public class SystemFontDto : DtoBase, IComboBoxStringDto
    {
        #region Properties

        private string _fontName;
        /// <summary>
        /// The family name, used both as value and as display text.
        /// </summary>
        public string FontName
        {
            get => _fontName;
            set => SetValue(ref _fontName, value);
        }

        #endregion Properties

        #region IComboBoxStringDto Members

        public string DataValueProperty
        {
            get => FontName;
            set => FontName = value;
        }

        public string DisplayValueProperty
        {
            get => FontName;
            set => FontName = value;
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

        #endregion IComboBoxStringDto Members
    }
}
