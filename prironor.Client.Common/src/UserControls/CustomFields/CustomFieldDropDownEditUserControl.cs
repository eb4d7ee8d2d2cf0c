using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Client.Common.ViewModels.CustomFields;

namespace prironor.Client.Common.UserControls.CustomFields
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class CustomFieldDropDownEditUserControl : MtUserControlBase, ICustomFieldUserControl
    {

        /// <summary>
        /// Non-shared MEF export, so each field has its own instance and view model.
        /// </summary>
        public CustomFieldDropDownEditUserControl()
        {
            InitializeComponent();
            // Follows InitializeComponent so the designer-built dropdown is present first.
            SetTransparentBackground();
        }
        #region Public Properties

        /// <summary>
        /// The underlying <see cref="ICustomFieldViewModelBase"/>.
        /// </summary>
        public ICustomFieldViewModelBase SourceVm { get; set; }

        /// <summary>
        /// Label / Field Name
        /// </summary>
        public string FieldLabelText { get; private set; }

        /// <summary>
        /// Alias / Custom Field Key
        /// </summary>
        public string CustomFieldAlias { get; private set; }

        /// <summary>
        /// Metadata that describes how to create the <see cref="CustomFieldColumnDetailDto"/> view, and provides an initial value.
        /// </summary>
        public CustomFieldColumnDetailDto CustomFieldMetadata { get; set; }

        /// <summary>
        /// Sort Order
        /// </summary>
        public int FieldSortOrder => CustomFieldMetadata?.SortOrder ?? 0;

        /// <summary>
        /// Is Required
        /// </summary>
        public bool IsRequired => !CustomFieldMetadata.IsAllowNull;

        #endregion

        #region Public Events

        /// <summary>
        /// <see cref="EventHandler{T}"/> that fires when the underlying view model reports
        /// that the custom field value has changed.
        /// </summary>
        public event EventHandler<CustomFieldDataChangedEventArgs> OnFieldDataChanged;

        /// <summary>
        /// <see cref="EventHandler{T}"/> that fires when the focus has changed to or from the underlying control.
        /// </summary>
        public event EventHandler<bool> OnFocusChanged;

        #endregion

        #region Base Class Overrides

        /// <summary>
        /// Override of <see cref="InitializeStart"/> that allows custom preprocessing.  Returns an error if initialization
        /// was not completed successfully.
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        protected override IResult InitializeStart(params object[] args)
        {
            // Check for expected args first
            if (!CheckArgs(args, typeof(CustomFieldColumnDetailDto)))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            // Set the declared properties
            CustomFieldMetadata = (CustomFieldColumnDetailDto)args[0];
            // Relies on CheckArgs having verified the argument type; IsRequired dereferences the
            // metadata without a null check.
            CustomFieldAlias = CustomFieldMetadata.ColumnAlias;
            FieldLabelText = CustomFieldMetadata.ColumnDisplayName;

            // Create the view model and initialize it
            SourceVm = new CustomFieldDropDownEditViewModel(VmSvcPkg, CustomFieldMetadata);
            // Unlike the other field types, this view model is also given the metadata, so it has
            // access to the field description when it initializes.
            var result = SourceVm.Initialize(this);
            if (result.IsError)
                return result;

            // Forward the event
            SourceVm.OnFieldDataChanged += (sender, e) => this.OnFieldDataChanged?.Invoke(sender, e);

            // Focus events
            ddDropdown.GotFocus += (s, e) => this.OnFocusChanged?.Invoke(ddDropdown, true);
            // Reports the dropdown as sender, with true on gain and false on loss.
            ddDropdown.LostFocus += (s, e) => this.OnFocusChanged?.Invoke(ddDropdown, false);

            // Reached only on success; failures returned before the handlers were wired.
            return result;
        }

        /// <summary>
        /// Override of <see cref="InitializeDataBindings"/> that
        /// allows custom data-binding.  Returns an error if initialization
        /// was not completed successfully.
        /// </summary>
        /// <returns></returns>
        protected override IResult InitializeDataBindings()
        {
            // Handle ViewModel actions
            var vm = (CustomFieldDropDownEditViewModel)SourceVm;
            
            // Highlight - any UI-bound property that gets
            // updated automatically in the view model
            // by the OnBeforeExecution in the a RelayCommand
            // must bind updates based upon a SourceUpdateMode set to .OnPropertyChanged.
            // Otherwise, the UI will lag behind on a one-step delay
            // each time the property (and UI) is updated in the block
            // of code that runs in the OnBeforeExecution.

            // Data Source
            BindingService.Set(ddDropdown, "DataSource", vm, () => vm.Options, DataSourceUpdateMode.OnPropertyChanged);
            // Must name the display property of the option items, or entries fall back to
            // ToString.
            ddDropdown.DisplayMember = "DisplayValueProperty";

            // Text Values - required for search feature
            BindingService.Set(ddDropdown, "Text", vm, () => vm.Text, DataSourceUpdateMode.OnPropertyChanged);

            // Selected Value
            BindingService.Set(ddDropdown, "SelectedValue", vm, () => vm.SelectedOption, DataSourceUpdateMode.OnPropertyChanged);

            // Both Text and SelectedValue are bound, so typed text and a picked item each reach
            // the view model.
            return new Ok();
        }

        /// <summary>
        /// Override of <see cref="InitializeValidation"/> that
        /// allows custom validation rules to be set.  Returns an error if initialization
        /// was not completed successfully.
        /// </summary>
        /// <returns></returns>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // This field requires some selection, 
            // so we add the rule below to check if something is selected.
            if (CustomFieldMetadata.IsAllowNull == false)
            {
                // Registered only for required fields, so optional fields pass with nothing
                // entered.
                var rule = new ValidationRule
                {
                    TargetControl = ddDropdown,
                    ErrorMessage = "Please select a value.",
                    ValidationTest = () =>
                    {
                        // Checking if the dropdown been interacted with at all first
                        if (String.IsNullOrEmpty(ddDropdown.Text))
                            return false;

                        return true;
                    }
                };
                // Added to the caller's list without removing existing rules.
                rules.Add(rule);
            }
            
            return new Ok();
        }
        #endregion

        /// <summary>
        /// Wrapper for <see cref="ICustomFieldViewModelBase.ReloadCustomFieldValue(object)"/>.
        /// </summary>
        /// <param name="value"></param>
        public void SetDataValue(object value)
        {
            // Value changes go through the view model so all three bindings stay consistent.
            SourceVm.ReloadCustomFieldValue(value);
        }
        /// <summary>
        /// Exposes the editable dropdown that actually receives focus.
        /// </summary>
        public Control GetUnderlyingControl()
        {
            return ddDropdown;
        }

        #region ICustomFieldUserControl Explicit Implementations

        /// <summary>
        /// Explicit interface members forward straight to the base control.
        /// </summary>
        Point ICustomFieldUserControl.Location
        {
            get => base.Location;
            set => base.Location = value;
        }

        void ICustomFieldUserControl.Show()
        {
            base.Show();
        }

        void ICustomFieldUserControl.Hide()
        {
            base.Hide();
        }

        object ICustomFieldUserControl.Tag
        {
            get => base.Tag;
            set => base.Tag = value;
        }

        bool ICustomFieldUserControl.Enabled
        {
            get => base.Enabled;
            set => base.Enabled = value;
        }
        #endregion
    }
}
