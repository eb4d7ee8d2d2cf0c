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
    public partial class CustomFieldTextUserControl : MtUserControlBase, ICustomFieldUserControl
    {
        /// <summary>
        /// Non-shared MEF export, so each text field gets its own control and view model.
        /// </summary>
        public CustomFieldTextUserControl()
        {
            InitializeComponent();
            // Called after InitializeComponent so the designer-built text box exists.
            SetTransparentBackground();
        }
        #region Public Properties

        /// <summary>
        /// Metadata that describes how to create the <see cref="CustomFieldColumnDetailDto"/> view, and provides an initial value.
        /// </summary>
        public CustomFieldColumnDetailDto CustomFieldMetadata { get; set; }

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
        /// Sort Order
        /// </summary>
        public int FieldSortOrder => CustomFieldMetadata?.SortOrder ?? 0;

        /// <summary>
        /// Is Required
        /// </summary>
        public bool IsRequired => CustomFieldMetadata?.IsAllowNull == false;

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
            // Metadata is safe to dereference after CheckArgs; IsRequired here is null-guarded and
            // returns false before initialization.
            CustomFieldAlias = CustomFieldMetadata.ColumnAlias;
            FieldLabelText = CustomFieldMetadata.ColumnDisplayName;

            // Configure the control layout
            tbText.MaxLength = CustomFieldMetadata.DbColumnLength;
            // Width is computed from the column length set just above, so the two lines must stay
            // in this order; a box for a longer column comes out wider.
            tbText.Width = Shared.Helpers.StringHelpers.GetFieldWidthForStringLength(tbText.MaxLength, tbText.Font, tbText.Width);

            // Create the view model and initialize it
            SourceVm = new CustomFieldTextViewModel(VmSvcPkg);
            // Layout is applied before the view model starts, so the box already has its final
            // length limit when bound values arrive.
            var result = SourceVm.Initialize(this);
            if (result.IsError)
                return result;

            // Forward the event
            SourceVm.OnFieldDataChanged += (sender, e) => this.OnFieldDataChanged?.Invoke(sender, e);

            // Focus events
            tbText.GotFocus += (s, e) => this.OnFocusChanged?.Invoke(tbText, true);
            // Sender is the text box, with true on gain and false on loss.
            tbText.LostFocus += (s, e) => this.OnFocusChanged?.Invoke(tbText, false);

            // Only a success result reaches here.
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
            // Handle ViewModel actions - recast the interface as the type we know we need to use
            var vm = SourceVm as CustomFieldTextViewModel;
            
            // Highlight - any UI-bound property that gets
            // updated automatically in the view model
            // by the OnBeforeExecution in the a RelayCommand
            // must bind updates based upon a SourceUpdateMode set to .OnPropertyChanged.
            // Otherwise, the UI will lag behind on a one-step delay
            // each time the property (and UI) is updated in the block
            // of code that runs in the OnBeforeExecution.

            // Text
            BindingService.Set(tbText, "Text", vm, () => vm.Text, DataSourceUpdateMode.OnPropertyChanged);

            // Text is bound with OnPropertyChanged, so each edit reaches the view model without
            // waiting for focus to leave.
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
            // Required value
            var ruleText = new ValidationRule
            {
                TargetControl = tbText,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // A value must be entered unless the field allows null
                    if (String.IsNullOrEmpty(tbText.Text) && !CustomFieldMetadata.IsAllowNull)
                        return false;

                    // An empty or null text fails only when the field disallows null; otherwise
                    // any text, including blank, passes.
                    return true;
                }
            };
            // Always registered, and appended to the caller's list without replacing other rules.
            rules.Add(ruleText);

            return new Ok();
        }
        #endregion

        /// <summary>
        /// Wrapper for <see cref="ICustomFieldViewModelBase.ReloadCustomFieldValue(object)"/>.
        /// </summary>
        /// <param name="value"></param>
        public void SetDataValue(object value)
        {
            // Reloaded values go through the view model so the bound text box updates.
            SourceVm.ReloadCustomFieldValue(value);
        }
        /// <summary>
        /// Exposes the inner text box, which holds focus and input.
        /// </summary>
        public Control GetUnderlyingControl()
        {
            return tbText;
        }

        #region ICustomFieldUserControl Explicit Implementations

        /// <summary>
        /// Interface members forward to the base control with no added behavior.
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
