/*
 * Edits a free-text custom field. The Text setter copies each value into DataValue and
 * DisplayValue. Only reload also records OriginalDataValue; initialize and Clear leave it
 * untouched.
 */
#region [ Usings ]

using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

#endregion [ Usings ]

namespace prironor.Client.Common.ViewModels.CustomFields
{
    /// <summary>
    /// Free-text field; the text is both the stored and the displayed value.
    /// </summary>
    public class CustomFieldTextViewModel : CustomFieldViewModelBase
    {
        #region [ Ctor ]

        public CustomFieldTextViewModel(VmServicePkg svcPkg)
            : base(svcPkg) { }

        #endregion [ Ctor ]

        #region [ Binding Properties ]

        private string _text;
        /// <summary>Gets or sets the entered text</summary>
        public string Text
        {
            get => _text;
            set
            {
                SetValue(ref _text, value, false);
                DataValue = value;
                DisplayValue = value;
            }
        }

        #endregion [ Binding Properties ]

        #region [ Base Method Overrides ]

        protected override IResult OnInitialize(object[] args)
        {
            Text = null;
            return new Ok();
        }

        public override void Clear()
        {
            Text = null;
        }

        public override void ReloadCustomFieldValue(object value)
        {
            // Any object reloads as its ToString text, and null stays null. OriginalDataValue is
            // read after Text is set, so it equals the value just loaded and gives later changes a
            // baseline.
            Text = value?.ToString();
            OriginalDataValue = DataValue;
        }

        #endregion [ Base Method Overrides ]
    }
}
