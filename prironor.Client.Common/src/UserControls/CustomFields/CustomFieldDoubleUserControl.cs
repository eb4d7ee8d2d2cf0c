/*
 * A numeric custom-field editor built on a masked edit box. InitializeStart takes the field's
 * column metadata as its argument and picks a numeric view model from the metadata's criteria
 * type: currency, whole number or floating point. For the last two it derives an upper bound from
 * the column length, then sets the box's mask, alignment and null handling from the view model.
 * InitializeDataBindings binds the box's Text to the view model's DoubleValue, and
 * InitializeValidation adds a required-value rule and a range rule. View-model data changes and
 * the box's focus changes are re-raised through the ICustomFieldUserControl events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.CustomFields;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using prironor.Enum;

namespace prironor.Client.Common.UserControls.CustomFields
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CustomFieldDoubleUserControl : MtUserControlBase, ICustomFieldUserControl
    {
        /// <summary>
        /// Typed copy of the view model, so MinValue, MaxValue, FormatString and the other numeric
        /// members can be read without casting.
        /// </summary>
        private CustomFieldNumericViewModel _sourceVm;
        private IContainer components;
        private MtMaskedEditBox emDouble;

        public CustomFieldDoubleUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        public ICustomFieldViewModelBase SourceVm
        {
            get => _sourceVm;
            // The cast throws InvalidCastException for any view model not derived from
            // CustomFieldNumericViewModel.
            set => _sourceVm = (CustomFieldNumericViewModel)value;
        }

        public string FieldLabelText { get; private set; }
        public string CustomFieldAlias { get; private set; }

        public CustomFieldColumnDetailDto CustomFieldMetadata { get; set; } = null;

        public int FieldSortOrder
        {
            get
            {
                // Gives 0 while no metadata has been stored, for example before InitializeStart.
                return CustomFieldMetadata?.SortOrder ?? 0;
            }
        }

        public bool IsRequired
        {
            get
            {
                // Reads the metadata without a null check, so this throws NullReferenceException
                // if used before InitializeStart stores it.
                return !CustomFieldMetadata.IsAllowNull;
            }
        }

        protected override IResult InitializeStart(object[] args)
        {
            // When the arguments fail the check for a CustomFieldColumnDetailDto, an
            // invalid-argument error is returned before any state is set.
            if (!CheckArgs(args, typeof(CustomFieldColumnDetailDto)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            CustomFieldMetadata = (CustomFieldColumnDetailDto)args[0];
            CustomFieldAlias = CustomFieldMetadata.ColumnAlias;
            FieldLabelText = CustomFieldMetadata.ColumnDisplayName;

            // Only these three criteria types choose a view model here.
            switch (CustomFieldMetadata.CriteriaTypeId)
            {
                case (int)CustomFieldCriteriaType.Currency:
                    {

                        SourceVm = new CustomFieldCurrencyViewModel(VmSvcPkg);

                        break;
                    }

                case (int)CustomFieldCriteriaType.Number:
                    {

                        SourceVm = new CustomFieldNumberViewModel(VmSvcPkg);
                        // The maximum is a run of nines as long as the column: DbColumnLength 5
                        // gives "99999", so MaxValue is 99999. A length of 0 or less leaves
                        // MaxValue as the view model set it.
                        if (CustomFieldMetadata.DbColumnLength > 0) ((CustomFieldNumericViewModel)SourceVm).MaxValue = double.Parse(new string('9', CustomFieldMetadata.DbColumnLength));

                        break;
                    }

                case (int)CustomFieldCriteriaType.FloatingPointNumber:
                    {

                        SourceVm = new CustomFieldDecimalViewModel(VmSvcPkg);
                        // Same run of nines plus two decimal places: length 3 gives "999.99", so
                        // MaxValue is 999.99. The invariant culture makes the '.' parse as the
                        // decimal point whatever the user's locale.
                        if (CustomFieldMetadata.DbColumnLength > 0) ((CustomFieldNumericViewModel)SourceVm).MaxValue = double.Parse(new string('9', CustomFieldMetadata.DbColumnLength) + ".99", CultureInfo.InvariantCulture);

                        break;
                    }
            }

            _sourceVm = (CustomFieldNumericViewModel)SourceVm;

            // An initialization error is returned before any events are wired or the mask is
            // applied.
            var result = SourceVm.Initialize(this);
            if (result.IsError)
            {
                return result;
            }

            // Re-raises the view model's data changes through this control's own event, keeping
            // the original sender.
            SourceVm.OnFieldDataChanged += (sender, e) =>
            {
                OnFieldDataChanged?.Invoke(sender, e);
            };

            // Focus changes are reported with the edit box as sender, true on gain and false on
            // loss.
            emDouble.GotFocus += (b, e) => OnFocusChanged?.Invoke(emDouble, true);
            emDouble.LostFocus += (b, e) => OnFocusChanged?.Invoke(emDouble, false);

            // Replaces the designer's IncludeLiterals setting, so the text read back leaves out
            // prompt characters and literals.
            emDouble.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            emDouble.Mask = _sourceVm.FormatString;
            emDouble.MaskType = MaskType.Numeric;
            // Only the exact strings "Left" and "Right" pick those alignments; any other value,
            // null included, centres the text.
            emDouble.TextAlign = _sourceVm.TextAlignment == "Left" ? HorizontalAlignment.Left :
                                 _sourceVm.TextAlignment == "Right" ? HorizontalAlignment.Right : HorizontalAlignment.Center;
            emDouble.NullText = _sourceVm.NullText;
            // Null entry follows the column's nullability, and both validation rules below depend
            // on this setting.
            emDouble.EnableNullValueInput = CustomFieldMetadata.IsAllowNull;

            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            BindingService.Set<double?>(emDouble, "Text", _sourceVm, () => _sourceVm.DoubleValue);
            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var rule = new ValidationRule()
            {
                TargetControl = emDouble,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // Fails only when the box's value text is empty and null entry is switched
                    // off.
                    if ((string.IsNullOrEmpty(emDouble.Value.ToString())) && (!emDouble.EnableNullValueInput))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                },
            };

            rules.Add(rule);

            rule = new ValidationRule()
            {
                TargetControl = emDouble,
                ErrorMessage = string.Format("The value must be between {0} and {1}", 
                                             _sourceVm.MinValue, _sourceVm.MaxValue),
                ValidationTest = () =>
                {
                    if (emDouble != null)
                    {
                        var value = emDouble.Value.ToString();
                        // An empty value passes when null is allowed. Otherwise the text must
                        // parse as a double in the current culture and lie within MinValue and
                        // MaxValue, both ends included. With MaxValue 999.99, "999.99" passes and
                        // "1000" fails.
                        if (emDouble.EnableNullValueInput && string.IsNullOrEmpty(value))
                        {
                            return true;
                        }

                        if (double.TryParse(value, out double result) && result >= _sourceVm.MinValue && result <= _sourceVm.MaxValue)
                        {
                            return true;
                        }
                    }

                    return false;
                },
            };

            rules.Add(rule);

            return new Ok();
        }


        #region ICustomFieldUserControl Rules
        public void SetDataValue(object value)
        {
            // The raw value goes to the view model, and the box is not set directly here.
            SourceVm.ReloadCustomFieldValue(value);
        }

        public event EventHandler<CustomFieldDataChangedEventArgs> OnFieldDataChanged;
        public event EventHandler<bool> OnFocusChanged;

        /// <summary>
        /// The explicit interface members pass straight through to this control's own members.
        /// </summary>
        Point ICustomFieldUserControl.Location { get => Location; set => Location = value; }

        void ICustomFieldUserControl.Show()
        {
            Show();
        }

        void ICustomFieldUserControl.Hide()
        {
            Hide();
        }

        object ICustomFieldUserControl.Tag { get => Tag; set => Tag = value; }

        bool ICustomFieldUserControl.Enabled { get => Enabled; set => Enabled = value; }

        /// <summary>
        /// Exposes the masked edit box itself rather than this wrapper; the same box is the sender
        /// of OnFocusChanged.
        /// </summary>
        public Control GetUnderlyingControl()
        {
            return emDouble;
        }
        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer's starting text "0" and IncludeLiterals format are replaced once
        /// InitializeStart and the Text binding run.
        /// </summary>
        private void InitializeComponent()
        {
            this.emDouble = new MtMaskedEditBox();
            ((ISupportInitialize)(this.emDouble)).BeginInit();
            this.SuspendLayout();
            // 
            // emDouble
            // 
            this.emDouble.AutoSize = false;
            this.emDouble.Disabled = false;
            this.emDouble.EnableNullValueInput = true;
            this.emDouble.Font = new Font("Segoe UI", 8.25F);
            this.emDouble.Location = new Point(0, 0);
            this.emDouble.Name = "emDouble";
            this.emDouble.Size = new Size(139, 22);
            this.emDouble.TabIndex = 4;
            this.emDouble.TabStop = false;
            this.emDouble.Text = "0";
            this.emDouble.TextAlign = HorizontalAlignment.Right;
            this.emDouble.TextMaskFormat = MaskFormat.IncludeLiterals;
            this.emDouble.ThemeName = "ControlDefault";
            this.emDouble.ToolTipText = null;
            // 
            // CustomFieldDoubleUserControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.emDouble);
            this.Name = "CustomFieldDoubleUserControl";
            this.Size = new Size(163, 23);
            ((ISupportInitialize)(this.emDouble)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
