/*
 * Holds one preset dues amount for a picker: the text to show, the decimal Amount it stands for,
 * and whether it may be chosen. Each setter hands the new value to the base class's SetValue along
 * with the property name.
 */
namespace prironor.Shared.DTOs.Members
{
    public class DuesQuickAmountsDto : Base.DtoBase
    {
        private string _displayText;
        private decimal _amount;
        private bool _isAvailable;

        public string DisplayText
        {
            get => _displayText;
            set => SetValue(ref _displayText, value, nameof(DisplayText));
        }

        public decimal Amount
        {
            get => _amount;
            set => SetValue(ref _amount, value, nameof(Amount));
        }

        public bool IsAvailable
        {
            get => _isAvailable;
            set => SetValue(ref _isAvailable, value, nameof(IsAvailable));
        }

    }
}
