using System;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.General
{
    /// <summary>
    /// What the input-string dialog asks for: title, field label, default, length limit, whether it is
    /// a password, and the value entered.
    /// </summary>
    public class InputStringDto : DtoBase
    {
        public string Title { get; set; }

        public string FieldLabel { get; set; }

        public string DefaultValue { get; set; }

        public int Limit { get; set; }

        public bool IsPasswordEntry { get; set; }

        public EventLogArea LogArea { get; set; }

        private string _newValue;
        [DirtyCheck]
        public string NewValue
        {
            get => _newValue;
            set => SetValue(ref _newValue, value, nameof(NewValue));
        }
    }
}
