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
    public partial class CustomFieldBoolean3StateUserControl : MtUserControlBase, ICustomFieldUserControl
    {

        /// <summary>
        /// Exported as a non-shared MEF part, so every import gets its own control, view model and
        /// event wiring; sharing one instance would tie several fields to a single value.
        /// </summary>
        public CustomFieldBoolean3StateUserControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the dropdown built by the designer already exists
            // when the background is applied.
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
            // CustomFieldMetadata is known to be non-null and of the right type here only because
            // CheckArgs passed; IsRequired reads it without a null check, so it should not be
            // queried before initialization.
            CustomFieldAlias = CustomFieldMetadata.ColumnAlias;
            FieldLabelText = CustomFieldMetadata.ColumnDisplayName;

            // Create the view model and initialize it
            SourceVm = new CustomFieldBoolean3StateViewModel(VmSvcPkg);
            // The view model is created before any forwarding is wired, so if Initialize fails the
            // control returns early with no handlers attached to a half-built view model.
            var result = SourceVm.Initialize(this);
            if (result.IsError)
                return result;

            // Forward the event
            SourceVm.OnFieldDataChanged += (sender, e) => this.OnFieldDataChanged?.Invoke(sender, e);

            // Focus events
            ddDropdown.GotFocus += (s, e) => this.OnFocusChanged?.Invoke(ddDropdown, true);
            // Focus is reported with the dropdown itself as the sender and true for gained or
            // false for lost, so listeners can tell which inner control moved.
            ddDropdown.LostFocus += (s, e) => this.OnFocusChanged?.Invoke(ddDropdown, false);

            // Only a successful result reaches this point, since an error result has already been
            // returned above.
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
            if (SourceVm is CustomFieldBoolean3StateViewModel vm)
            {
                // Highlight - any UI-bound property that gets
                // updated automatically in the view model
                // by the OnBeforeExecution in the a RelayCommand
                // must bind updates based upon a SourceUpdateMode set to .OnPropertyChanged.
                // Otherwise, the UI will lag behind on a one-step delay
                // each time the property (and UI) is updated in the block
                // of code that runs in the OnBeforeExecution.

                // Data Source
                BindingService.Set(ddDropdown, "DataSource", vm, () => vm.Options, DataSourceUpdateMode.OnPropertyChanged);
                // Must match the property name on the option items; a wrong name makes the list
                // show each item's ToString instead.
                ddDropdown.DisplayMember = "DisplayValueProperty";

                // Selected Value
                BindingService.Set(ddDropdown, "SelectedValue", vm, () => vm.SelectedOption, DataSourceUpdateMode.OnPropertyChanged);
            }
            else return new AppError("Unsupported view model source");

            // Reached only when SourceVm is the boolean view model; any other type returns an
            // error and leaves the dropdown unbound.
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
            // These fields require some selection, 
            // so we add the rule below to check if something is selected.
            if (CustomFieldMetadata.IsAllowNull == false)
            {
                // Added only for required fields, so optional fields may stay unset, which is the
                // third state besides yes and no.
                var rule = new ValidationRule
                {
                    TargetControl = ddDropdown,
                    ErrorMessage = "Please select a value.",
                    ValidationTest = () =>
                    {
                        // Checking if the dropdown been interacted with at all first
                        if (ddDropdown.SelectedItem is null)
                            return false;

                        return true;
                    }
                };
                // The rule is appended to the caller's list rather than replacing it, so rules
                // added earlier are kept.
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
            // Pushes a stored value through the view model so the bound dropdown updates, rather
            // than writing to the control directly.
            SourceVm.ReloadCustomFieldValue(value);
        }
        /// <summary>
        /// Gives callers the inner dropdown for focus or placement, since the user control itself
        /// only wraps it.
        /// </summary>
        public Control GetUnderlyingControl()
        {
            return ddDropdown;
        }

        #region ICustomFieldUserControl Explicit Implementations

        /// <summary>
        /// The explicit interface members pass straight to the base control, so setting them
        /// through the interface acts the same as setting them on the control.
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
