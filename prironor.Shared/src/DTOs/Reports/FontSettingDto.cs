/*
 * Holds one font choice for a report column as plain values. It has no stored-procedure or
 * DbColumn attributes, so the object that owns it fills and saves it. Every property carries
 * DirtyCheck, and each setter goes through DtoBase.SetValue.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Reports
{
    /// <summary>
    /// Font and colours chosen in the font dialog for a report column. Colours are saved as text by
    /// ColorHelper; a height of 0 and a null name mean the defaults.
    /// </summary>
    public class FontSettingDto : DtoBase
    {
        #region Properties

        private string _fontName;
        [DirtyCheck]
        public string FontName
        {
            get => _fontName;
            set => SetValue(ref _fontName, value);
        }

        private int _fontHeight;
        [DirtyCheck]
        public int FontHeight
        {
            get => _fontHeight;
            set => SetValue(ref _fontHeight, value);
        }

        /// <summary>
        /// The colours are strings rather than Color values, so they have to pass through the
        /// ColorHelper text form before they can be used for drawing.
        /// </summary>
        private string _fontColor;
        [DirtyCheck]
        public string FontColor
        {
            get => _fontColor;
            set => SetValue(ref _fontColor, value);
        }

        private string _backColor;
        [DirtyCheck]
        public string BackColor
        {
            get => _backColor;
            set => SetValue(ref _backColor, value);
        }

        /// <summary>
        /// The four style flags are independent booleans: any combination can be stored, and all
        /// false gives a regular face.
        /// </summary>
        private bool _isBold;
        [DirtyCheck]
        public bool IsBold
        {
            get => _isBold;
            set => SetValue(ref _isBold, value);
        }

        private bool _isItalic;
        [DirtyCheck]
        public bool IsItalic
        {
            get => _isItalic;
            set => SetValue(ref _isItalic, value);
        }

        private bool _isUnderline;
        [DirtyCheck]
        public bool IsUnderline
        {
            get => _isUnderline;
            set => SetValue(ref _isUnderline, value);
        }

        private bool _isStrikeout;
        [DirtyCheck]
        public bool IsStrikeout
        {
            get => _isStrikeout;
            set => SetValue(ref _isStrikeout, value);
        }

        #endregion Properties
    }
}
