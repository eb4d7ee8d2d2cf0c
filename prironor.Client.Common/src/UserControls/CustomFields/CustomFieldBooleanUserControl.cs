/*
 * Presents a yes/no custom field as a toggle labelled YES and NO, backed by a boolean view model.
 * InitializeStart takes the field's metadata DTO, stores its alias, label and sort data, then
 * creates and initializes the view model and forwards its change events and the toggle's focus
 * events as this control's own events. InitializeDataBindings relies on the view model that
 * InitializeStart creates, so it must run afterwards. Values set by the host through SetDataValue
 * reach the toggle only via the view model and the binding.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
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

namespace prironor.Client.Common.UserControls.CustomFields
{
    /// <summary>
    /// Exported as NonShared so each yes/no field gets its own toggle and view model.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CustomFieldBooleanUserControl : MtUserControlBase, ICustomFieldUserControl
    {
        private IContainer components;
        private MtToggle tsToggle;

        public CustomFieldBooleanUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        public ICustomFieldViewModelBase SourceVm { get; set; }
        public string FieldLabelText { get; private set; }
        public string CustomFieldAlias { get; private set; }


        public CustomFieldColumnDetailDto CustomFieldMetadata { get; set; } = null;

        public int FieldSortOrder
        {
            get
            {
                // Before InitializeStart stores metadata, this returns 0.
                return CustomFieldMetadata?.SortOrder ?? 0;
            }
        }

        /// <summary>
        /// Valid only after InitializeStart has stored the metadata.
        /// </summary>
        public bool IsRequired
        {
            get
            {
                // The rule is inverted: a column that allows null is not required, and one that
                // forbids null is.
                return !CustomFieldMetadata.IsAllowNull;
            }
        }
        /// <summary>
        /// Expects one CustomFieldColumnDetailDto argument. Unlike the other field controls, the
        /// view model is built without the metadata.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            // On failure nothing is stored, so metadata, alias and label keep their previous
            // values.
            if (!CheckArgs(args, typeof(CustomFieldColumnDetailDto)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            CustomFieldMetadata = (CustomFieldColumnDetailDto)args[0];
            CustomFieldAlias = CustomFieldMetadata.ColumnAlias;
            FieldLabelText = CustomFieldMetadata.ColumnDisplayName;

            // Each call creates a new view model and replaces any earlier one.
            SourceVm = new CustomFieldBooleanViewModel(VmSvcPkg);
            var result = SourceVm.Initialize(this);
            // If the view model fails to initialize, its error is returned before any event
            // handlers are attached.
            if (result.IsError)
            {
                return result;
            }

            SourceVm.OnFieldDataChanged -= (sender, e) =>
            {
                OnFieldDataChanged?.Invoke(sender, e);
            };

            // Forwards view model changes as this control's event, so hosts only listen to the
            // control.
            SourceVm.OnFieldDataChanged += (sender, e) =>
            {
                OnFieldDataChanged?.Invoke(sender, e);
            };

            tsToggle.GotFocus -= (b, e) => OnFocusChanged?.Invoke(tsToggle, true);
            tsToggle.LostFocus -= (b, e) => OnFocusChanged?.Invoke(tsToggle, false);

            // Focus changes report the toggle as sender, with true on gain and false on loss.
            tsToggle.GotFocus += (b, e) => OnFocusChanged?.Invoke(tsToggle, true);
            tsToggle.LostFocus += (b, e) => OnFocusChanged?.Invoke(tsToggle, false);

            // Here result is the view model's non-error result.
            return result;
        }

        /// <summary>
        /// The toggle's Value is bound to ToggleValue. SourceVm is expected to be the
        /// CustomFieldBooleanViewModel created in InitializeStart.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            var vm = SourceVm as CustomFieldBooleanViewModel;
            // The lambda selects ToggleValue as the bound property, so changes in the view model
            // show on the toggle.
            BindingService.Set(tsToggle, "Value", vm, () => vm.ToggleValue);

            return new Ok();
        }

        /// <summary>
        /// The value goes through the view model, which updates the bound toggle.
        /// </summary>
        public void SetDataValue(object value)
        {
            SourceVm.ReloadCustomFieldValue(value);
        }

        #region ICustomFieldUserControl Rules

        public event EventHandler<CustomFieldDataChangedEventArgs> OnFieldDataChanged;
        /// <summary>
        /// The bool argument is true when the toggle gains focus and false when it loses focus.
        /// </summary>
        public event EventHandler<bool> OnFocusChanged;

        /// <summary>
        /// These explicit interface members forward to the control's own Location, Show, Hide, Tag
        /// and Enabled.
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
        /// This is the same toggle object that OnFocusChanged passes as its sender.
        /// </summary>
        public Control GetUnderlyingControl()
        {
            return tsToggle;
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer components are disposed first, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 50x20 toggle starting at true inside a 91x21 control, with layout suspended
        /// while it is added.
        /// </summary>
        private void InitializeComponent()
        {
            this.tsToggle = new MtToggle();
            this.SuspendLayout();
            // 
            // tsToggle
            // 
            this.tsToggle.Location = new Point(0, 0);
            this.tsToggle.Name = "tsToggle";
            this.tsToggle.OffText = "NO";
            this.tsToggle.OnText = "YES";
            this.tsToggle.ReadOnly = false;
            this.tsToggle.Size = new Size(50, 20);
            this.tsToggle.TabIndex = 2;
            this.tsToggle.ThemeName = "ControlDefault";
            this.tsToggle.Value = true;
            // 
            // CustomFieldBooleanUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.tsToggle);
            this.Name = "CustomFieldBooleanUserControl";
            this.Size = new Size(91, 21);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
