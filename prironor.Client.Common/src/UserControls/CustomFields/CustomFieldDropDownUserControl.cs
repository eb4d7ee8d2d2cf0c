/*
 * A drop-down custom-field editor. InitializeStart reads column metadata from its argument, then
 * creates a CustomFieldDropDownViewModel from that metadata and initializes it.
 * InitializeDataBindings fills the combo box from the view model's Options and binds the selected
 * value to SelectedOption. A "Please select a value." rule is added only for columns that do not
 * allow null. View-model data changes and the combo box's focus changes are re-raised through the
 * ICustomFieldUserControl events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.CustomFields;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Telerik.WinControls;
using Telerik.WinControls.UI;


namespace prironor.Client.Common.UserControls.CustomFields
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CustomFieldDropDownUserControl : MtUserControlBase, ICustomFieldUserControl
    {
        private IContainer components;
        private MtComboBox ddDropdown;

        public CustomFieldDropDownUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        /// <summary>
        /// Kept as the interface type, so InitializeDataBindings checks at run time that it holds a
        /// CustomFieldDropDownViewModel.
        /// </summary>
        public ICustomFieldViewModelBase SourceVm { get; set; }
        public string FieldLabelText { get; private set; }
        public string CustomFieldAlias { get; private set; }

        public CustomFieldColumnDetailDto CustomFieldMetadata { get; set; } = null;

        public int FieldSortOrder
        {
            get
            {
                // Gives 0 while no metadata has been stored.
                return CustomFieldMetadata?.SortOrder ?? 0;
            }
        }

        public bool IsRequired
        {
            get
            {
                // Reads the metadata without a null check, so this throws if used before
                // InitializeStart stores it.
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

            // The metadata is handed to the view model as well as being kept on this control.
            SourceVm = new CustomFieldDropDownViewModel(VmSvcPkg, CustomFieldMetadata);
            // An initialization error is returned before the change and focus events are wired.
            var result = SourceVm.Initialize(this);
            if (result.IsError)
            {
                return result;
            }

            SourceVm.OnFieldDataChanged += (sender, e) =>
            {
                OnFieldDataChanged?.Invoke(sender, e);
            };

            ddDropdown.GotFocus += (b, e) => OnFocusChanged?.Invoke(ddDropdown, true);
            ddDropdown.LostFocus += (b, e) => OnFocusChanged?.Invoke(ddDropdown, false);

            return result;
        }
        protected override IResult InitializeDataBindings()
        {
            // Any other view model type gets no bindings and an AppError instead.
            if (SourceVm is CustomFieldDropDownViewModel vm)
            {
                BindingService.Set(ddDropdown, "DataSource", vm, () => vm.Options);
                // The combo box shows each option through the option's DisplayValueProperty
                // member, while the selection is bound on its own to SelectedOption.
                ddDropdown.DisplayMember = "DisplayValueProperty";
                BindingService.Set(ddDropdown, "SelectedValue", vm, () => vm.SelectedOption);
            }
            else
            {
                return new AppError("Unsupported view model source");
            }

            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {

            // Columns that allow null get no rule at all, so an empty selection is always accepted
            // for them.
            if (!CustomFieldMetadata.IsAllowNull)
            {
                var rule = new ValidationRule()
                {
                    TargetControl = ddDropdown,
                    ErrorMessage = "Please select a value.",
                    ValidationTest = () =>
                    {
                        // Fails whenever no item is selected.
                        if (ddDropdown.SelectedItem == null) 
                        {
                            return false;
                        }
                        else 
                        {
                            return true; 
                        }


                    }
                };

                rules.Add(rule);
            }
            return new Ok();
        }
        public void SetDataValue(object value)
        {
            // The value is loaded into the view model, and the combo box is not set directly here.
            SourceVm.ReloadCustomFieldValue(value);
        }
        #region ICustomFieldUserControl Rules

        public event EventHandler<CustomFieldDataChangedEventArgs> OnFieldDataChanged;
        public event EventHandler<bool> OnFocusChanged;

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
        /// Returns the combo box itself; it is also the sender of OnFocusChanged.
        /// </summary>
        public Control GetUnderlyingControl()
        {
            return ddDropdown;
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
        /// The combo box starts empty with no selection (SelectedIndex -1), and the later Size
        /// assignment replaces the zero width with 193.
        /// </summary>
        private void InitializeComponent()
        {
            this.ddDropdown = new MtComboBox();
            this.SuspendLayout();
            // 
            // ddDropdown
            // 
            this.ddDropdown.DataSource = null;
            this.ddDropdown.DisplayMember = "";
            this.ddDropdown.Width = 0;
            this.ddDropdown.Location = new Point(0, 0);
            this.ddDropdown.Name = "ddDropdown";
            this.ddDropdown.NullText = "";
            this.ddDropdown.SelectedValue = null;
            this.ddDropdown.SelectedIndex = -1;
            this.ddDropdown.SelectedItem = null;
            this.ddDropdown.Size = new Size(193, 20);
            this.ddDropdown.TabIndex = 5;
            this.ddDropdown.Text = "";
            this.ddDropdown.ThemeName = "ControlDefault";
            // 
            // CustomFieldDropDownUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.ddDropdown);
            this.Name = "CustomFieldDropDownUserControl";
            this.Size = new Size(229, 21);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
