/*
 * Lets the user set the name, member ID and three copy options for a member copy, with each field
 * bound to the CopySettings of a CopyMemberViewModel. InitializeStart builds that view model from
 * the passed data. The bindings read SourceVm.CopySettings, so the view model has to exist before
 * they are set up. The Save button is enabled only while the settings are dirty. Saving only runs
 * the first-name and last-name validation rules.
 */
using prironor.Client.Members.ViewModels;
using prironor.Shared;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace prironor.Client.Members.UserControls {
    [Export]
    public partial class CopyMemberUserControl : MtUserControlBase {

        /// <summary>
        /// Save/close bar supplied by the caller; its Save button's Enabled state is bound one way
        /// to CopySettings.IsDirty.
        /// </summary>
        private SaveCloseUserControl _buttonBar;

        public CopyMemberUserControl() {
            InitializeComponent();
            SetTransparentBackground();
        }

        private CopyMemberViewModel SourceVm { get; set; }

        /// <summary>
        /// Order matters: args[0] must be the ViewDataTDto&lt;CopyMemberDto&gt; and args[1] the
        /// SaveCloseUserControl. On a mismatch it returns AppErrorInvalidArg, and SourceVm stays
        /// unset.
        /// </summary>
        protected override IResult InitializeStart(object[] args) {
            if (!CheckArgs(args, new[] { typeof(ViewDataTDto<CopyMemberDto>), typeof(SaveCloseUserControl) })) {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var param = (ViewDataTDto<CopyMemberDto>)args[0];
            _buttonBar = (SaveCloseUserControl)args[1];
            SourceVm = new CopyMemberViewModel(VmSvcPkg, param.Value);

            return SourceVm.Initialize(this);
        }

        protected override IResult InitializeDataBindings() {
            SetupToolTips();
            BindingService.Set(tbFirstName, "Text", SourceVm.CopySettings, () => SourceVm.CopySettings.NewFirstName, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tbMiddleName, "Text", SourceVm.CopySettings, () => SourceVm.CopySettings.NewMiddleName, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tbLastName, "Text", SourceVm.CopySettings, () => SourceVm.CopySettings.NewLastName, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tbDisplayId, "Text", SourceVm.CopySettings, () => SourceVm.CopySettings.NewDisplayId, DataSourceUpdateMode.OnPropertyChanged, true);
            // The toggle means "include all addresses" but the setting stores
            // IsCurrentAddressOnly. The same handler therefore inverts the value on Format and on
            // Parse: IsCurrentAddressOnly true shows the toggle off, and switching it on stores
            // false. Values that are not bool pass through unchanged.
            var allAddressesBinding = new Binding("Value", SourceVm.CopySettings, "IsCurrentAddressOnly", true, DataSourceUpdateMode.OnPropertyChanged);
            ConvertEventHandler invertValue = (s, e) => { if (e.Value is bool) e.Value = !(bool)e.Value; };
            allAddressesBinding.Format += invertValue;
            allAddressesBinding.Parse += invertValue;
            tgAllAddresses.DataBindings.Add(allAddressesBinding);
            BindingService.Set(tgCopyRelationships, "Value", SourceVm.CopySettings, () => SourceVm.CopySettings.IsIncludeRelationships, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgNewRecordPostings, "Value", SourceVm.CopySettings, () => SourceVm.CopySettings.IsIncludeNewRecordPostings, DataSourceUpdateMode.OnPropertyChanged, true);

            // Setup SAVE button enabled based on getting dirty
            BindingService.SetOneWay(_buttonBar.SaveButton, "Enabled", SourceVm.CopySettings, () => SourceVm.CopySettings.IsDirty);
            return new Ok();
        }

        /// <summary>
        /// Bindings push every edit on property change, so no copying is needed here; the result is
        /// just whether the control's children pass validation.
        /// </summary>
        public override bool SaveChanges() {
            return ValidateChildren();
        }

        /// <summary>
        /// IsNullOrEmpty accepts whitespace-only names. Middle name and member ID have no rule and
        /// may stay empty.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules) {
            var rule = new ValidationRule {
                TargetControl = tbFirstName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = (() => {
                    return !string.IsNullOrEmpty(tbFirstName.Text);
                })
            };
            rules.Add(rule);

            rule = new ValidationRule {
                TargetControl = tbLastName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = (() => {
                    return !string.IsNullOrEmpty(tbLastName.Text);
                })
            };
            rules.Add(rule);

            return new Ok();
        }

        public override void SetInitialCursorPosition() {
            tbFirstName.Focus();
        }

        private void SetupToolTips() {
            tgAllAddresses.ToolTipText = "Indicates whether to copy all addresses instead of only the current address.";
            tgCopyRelationships.ToolTipText = "Indicates whether to copy all associated members.";
            tgNewRecordPostings.ToolTipText = "Indicates whether to apply any \"On New Record\" automatic postings tied to the status of the new member.";
        }
    }
}
