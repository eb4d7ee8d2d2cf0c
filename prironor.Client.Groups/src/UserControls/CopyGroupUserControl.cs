/*
 * Shows the settings for copying a group: a new name, whether to copy all addresses, and whether
 * to include associations. InitializeStart must run before InitializeDataBindings, because the
 * bindings read SourceVm and _buttonBar, which are only assigned there. Every edit goes into
 * SourceVm.CopySettings as the property changes, so SaveChanges only has to validate. The Save
 * button on the supplied button bar stays enabled only while those settings report IsDirty.
 */
using System.Collections.Generic;
using prironor.Shared.Base;
using System.ComponentModel.Composition;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Groups.ViewModels;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;

namespace prironor.Client.Groups.UserControls
{
    [Export]
    public partial class CopyGroupUserControl : MtUserControlBase
    {
        #region Private properties

        private SaveCloseUserControl _buttonBar;

        #endregion

        #region Constructor
        public CopyGroupUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }
        #endregion

        #region Private view model
        /// <summary>
        /// Stays null until InitializeStart succeeds, so the binding and validation code depends on
        /// that call having run first.
        /// </summary>
        private CopyGroupViewModel SourceVm { get; set; }
        #endregion

        #region MT Base methods
        protected override IResult InitializeStart(object[] args)
        {
            // Validate passed parameter
            if (!CheckArgs(args, typeof(ViewDataTDto<CopyGroupDto>), typeof(SaveCloseUserControl)))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            // Store the parameters
            var viewData = (ViewDataTDto<CopyGroupDto>)args[0];

            // The button bar belongs to the host, and this control only borrows it so that its
            // Save button's Enabled state can follow the settings' dirty flag.
            _buttonBar = (SaveCloseUserControl)args[1];

            SourceVm = new CopyGroupViewModel(VmSvcPkg, viewData.Value);

            // Returns the view model's initialization result as is, so a failure there becomes
            // this control's failure.
            return SourceVm.Initialize(this);
        }

        protected override IResult InitializeDataBindings()
        {
            SetupToolTips();

            BindingService.Set(tbNewGroupName, nameof(tbNewGroupName.Text), 
                SourceVm.CopySettings, () => SourceVm.CopySettings.NewGroupName, DataSourceUpdateMode.OnPropertyChanged, true);

            // The toggle is labelled "Include All Addresses" and is bound to
            // IsCurrentAddressOnly with the value inverted in both directions.
            var allAddressesBinding = new System.Windows.Forms.Binding(nameof(tgAllAddresses.Value),
                SourceVm.CopySettings, nameof(SourceVm.CopySettings.IsCurrentAddressOnly), true, DataSourceUpdateMode.OnPropertyChanged);
            // Format runs when the value is read from the settings and Parse runs when it is
            // written back, so IsCurrentAddressOnly = true shows the toggle as NO. Values that are
            // not bool, such as null, pass through unchanged.
            ConvertEventHandler invertValue = (s, e) => { if (e.Value is bool) e.Value = !(bool)e.Value; };
            allAddressesBinding.Format += invertValue;
            allAddressesBinding.Parse += invertValue;
            tgAllAddresses.DataBindings.Add(allAddressesBinding);

            BindingService.Set(tgCopyRelationships, nameof(tgCopyRelationships.Value), 
                SourceVm.CopySettings, () => SourceVm.CopySettings.IsIncludeRelationships, DataSourceUpdateMode.OnPropertyChanged, true);

            // Bound one way only, so the button never writes to IsDirty.
            BindingService.SetOneWay(
                _buttonBar.SaveButton, nameof(_buttonBar.SaveButton.Enabled),
                SourceVm.CopySettings, () => SourceVm.CopySettings.IsDirty);

            return new Ok();
        }

        public override bool SaveChanges()
        {
            // Nothing is written here, because the bindings have already pushed every edit into
            // CopySettings. The return value only reports whether the child controls pass
            // validation.
            return ValidateChildren();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var newGroupNameRule = new ValidationRule
            {
                TargetControl = tbNewGroupName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // Only null or empty text fails, so a name made only of spaces passes this
                    // rule.
                    if (string.IsNullOrEmpty(tbNewGroupName.Text)) return false;
                    
                    return true;
                }
            };
            
            rules.Add(newGroupNameRule);

            return new Ok();
        }
        #endregion

        #region Public methods
        public override void SetInitialCursorPosition()
        {
            tbNewGroupName.Focus();
        }
        #endregion

        #region Private methods
        private void SetupToolTips()
        {
            tgAllAddresses.ToolTipText =
                "Indicates whether to copy all addresses instead of only the current address.";

            tgCopyRelationships.ToolTipText =
                "Indicates whether to copy all associated members.";
        }
        #endregion
    }
}
