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
    public partial class CustomFieldDateUserControl : MtUserControlBase, ICustomFieldUserControl
    {
        /// <summary>
        /// Non-shared MEF export, so each field gets a separate control and view model.
        /// </summary>
        public CustomFieldDateUserControl()
        {
            InitializeComponent();
            // Called after InitializeComponent so the designer-built date box is already present.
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
        /// <see cref="EventHandler{T}"/> that fires when the focus has changed to or from the underlying control.
        /// </summary>
        public event EventHandler<bool> OnFocusChanged;

        /// <summary>
        /// <see cref="EventHandler{T}"/> that fires when the underlying view model reports
        /// that the custom field value has changed.
        /// </summary>
        public event EventHandler<CustomFieldDataChangedEventArgs> OnFieldDataChanged;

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
            // Safe to dereference only because CheckArgs confirmed args[0] is a column detail DTO;
            // IsRequired has no null guard and assumes this has run.
            CustomFieldAlias = CustomFieldMetadata.ColumnAlias;
            FieldLabelText = CustomFieldMetadata.ColumnDisplayName;

            // Create the view model and initialize it
            SourceVm = new CustomFieldDateViewModel(VmSvcPkg);
            // If view model initialization fails, the error returns before any event is forwarded
            // or focus handler attached.
            var result = SourceVm.Initialize(this);
            if (result.IsError)
                return result;

            // Forward the event
            SourceVm.OnFieldDataChanged += (sender, e) => this.OnFieldDataChanged?.Invoke(sender, e);

            // Focus events
            dtDate.GotFocus += (s, e) => this.OnFocusChanged?.Invoke(dtDate, true);
            // Sender is the date box and the flag is true on gain and false on loss.
            dtDate.LostFocus += (s, e) => this.OnFocusChanged?.Invoke(dtDate, false);

            // Always a non-error result here, since errors returned earlier.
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
            var vm = SourceVm as CustomFieldDateViewModel;
            
            // Highlight - any UI-bound property that gets
            // updated automatically in the view model
            // by the OnBeforeExecution in the a RelayCommand
            // must bind updates based upon a SourceUpdateMode set to .OnPropertyChanged.
            // Otherwise, the UI will lag behind on a one-step delay
            // each time the property (and UI) is updated in the block
            // of code that runs in the OnBeforeExecution.

            // Date
            BindingService.Set(dtDate, "NullableValue", vm, () => vm.SelectedDate, DataSourceUpdateMode.OnPropertyChanged);

            // The date box binds to NullableValue rather than Value, so an empty date reaches the
            // view model as null instead of a default date.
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
            // Validation
            var ruleDate = new ValidationRule
            {
                TargetControl = dtDate,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // The rule is always registered, but it fails only when no date is set and the
                    // field disallows null; optional fields always pass.
                    if (dtDate.NullableValue == null && !CustomFieldMetadata.IsAllowNull)
                        return false;

                    return true;
                }
            };
            // Appended to the caller's rule list, keeping any rules already there.
            rules.Add(ruleDate);

            return new Ok();
        }
        #endregion

        /// <summary>
        /// Wrapper for <see cref="ICustomFieldViewModelBase.ReloadCustomFieldValue(object)"/>.
        /// </summary>
        /// <param name="value"></param>
        public void SetDataValue(object value)
        {
            // Routes a reloaded value through the view model so the binding refreshes the date
            // box.
            SourceVm.ReloadCustomFieldValue(value);
        }
        

        /// <summary>
        /// Exposes the inner date box, which is the control that takes focus and input.
        /// </summary>
        public Control GetUnderlyingControl()
        {
            return dtDate;
        }

        #region ICustomFieldUserControl Explicit Implementations

        /// <summary>
        /// Interface members forward to the base control unchanged.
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
