/*
 * Lets the user switch the left, center and right previews on or off and pick a preview type for
 * each. InitializeStart takes the workspace type and a button bar from its arguments, then creates
 * and initializes a ChoosePreviewViewModel. InitializeDataBindings ties the lists, the toggles and
 * the button bar's save button to that view model, so it depends on SourceVm and _buttonBar
 * already being set. Validation rules reject an active preview that has no selection, and
 * SaveChanges hands the save to the view model.
 */
using prironor.Client.Common.ViewModels.Workspace;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;


namespace prironor.Client.Common.UserControls.Workspace
{
    public partial class ChoosePreviewUserControl : MtUserControlBase
    {


        #region Construction and Destruction

        /// <summary>
        /// Button bar passed in by the caller as the second argument; only its save button is used
        /// here, through a binding.
        /// </summary>
        private SaveCloseUserControl _buttonBar;

        public ChoosePreviewUserControl()
        {
            InitializeComponent();
            this.SetTransparentBackground();
        }
        #endregion

        #region BaseView implementation
        private ChoosePreviewViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            // The arguments are checked against the workspace type and the button bar types. On a
            // mismatch an invalid-argument error is returned and SourceVm is never created.
            if (!CheckArgs(args, new[] { typeof(WorkspaceTypeEnum), typeof(SaveCloseUserControl) }))
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");

            var workspaceType = (WorkspaceTypeEnum)args[0];
            _buttonBar = (SaveCloseUserControl)args[1];

            //create the view model
            SourceVm = new ChoosePreviewViewModel(VmSvcPkg, workspaceType);
            // The view model's own initialization result becomes the result of this step.
            return SourceVm.Initialize(this);
        }

        protected override IResult InitializeDataBindings()
        {
            //setup preview list bindings
            BindingService.Set<BindingList<PreviewTypeListDto>>(lcLeftPreview, nameof(lcLeftPreview.DataSource), SourceVm, () => SourceVm.LeftPreviewTypes);
            // DisplayMember is a plain string, so it has to match a property name on
            // PreviewTypeListDto; a rename there is not caught by the compiler.
            lcLeftPreview.DisplayMember = "DisplayName";
            BindingService.Set<PreviewTypeListDto>(lcLeftPreview, nameof(lcLeftPreview.SelectedValue), SourceVm, () => SourceVm.SelectedLeftPreview);

            BindingService.Set<BindingList<PreviewTypeListDto>>(lcCenterPreview, nameof(lcCenterPreview.DataSource), SourceVm, () => SourceVm.CenterPreviewTypes);
            lcCenterPreview.DisplayMember = "DisplayName";
            BindingService.Set<PreviewTypeListDto>(lcCenterPreview, nameof(lcCenterPreview.SelectedValue), SourceVm, () => SourceVm.SelectedCenterPreview);

            BindingService.Set<BindingList<PreviewTypeListDto>>(lcRightPreview, nameof(lcRightPreview.DataSource), SourceVm, () => SourceVm.RightPreviewTypes);
            lcRightPreview.DisplayMember = "DisplayName";
            BindingService.Set<PreviewTypeListDto>(lcRightPreview, nameof(lcRightPreview.SelectedValue), SourceVm, () => SourceVm.SelectedRightPreview);

            // Each toggle's Value and its list's Enabled state (below) are bound to the same flag,
            // so switching a preview off also disables its list.
            BindingService.Set<bool>(tsUseLeftPreview, nameof(tsUseLeftPreview.Value), SourceVm, () => SourceVm.IsLeftPreviewActive);
            BindingService.Set<bool>(tsUseCenterPreview, nameof(tsUseCenterPreview.Value), SourceVm, () => SourceVm.IsCenterPreviewActive);
            BindingService.Set<bool>(tsUseRightPreview, nameof(tsUseRightPreview.Value), SourceVm, () => SourceVm.IsRightPreviewActive);
            
            BindingService.Set<bool>(lcLeftPreview, nameof(lcLeftPreview.Enabled), SourceVm, () => SourceVm.IsLeftPreviewActive);
            BindingService.Set<bool>(lcCenterPreview, nameof(lcCenterPreview.Enabled), SourceVm, () => SourceVm.IsCenterPreviewActive);
            BindingService.Set<bool>(lcRightPreview, nameof(lcRightPreview.Enabled), SourceVm, () => SourceVm.IsRightPreviewActive);

            // The save button in the supplied bar is enabled or disabled by the view model's
            // IsSaveAllowed.
            BindingService.Set<bool>(_buttonBar.btnSave, nameof(_buttonBar.btnSave.Enabled), SourceVm, () => SourceVm.IsSaveAllowed);

            return new Ok();
        }

        public override bool SaveChanges()
        {
            // Returns the view model's save result unchanged.
            return SourceVm.SaveChanges();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // The test reads the toggle's Value, not the view model flag. It passes when the
            // toggle is off or a preview is selected; a toggle set to YES with no selection fails
            // and shows the message on the toggle.
            var l = new ValidationRule
            {
                TargetControl = tsUseLeftPreview,
                ErrorMessage = "Please select an item to display for this preview.",
                ValidationTest = () => {
                    if (tsUseLeftPreview.Value && SourceVm.SelectedLeftPreview == null) return false;
                    return true;
                }
            };
            rules.Add(l);
            // The variable l is reused, which is fine because each rule is added to the list
            // before it is replaced.
            l = new ValidationRule
            {
                TargetControl = tsUseCenterPreview,
                ErrorMessage = "Please select an item to display for this preview.",
                ValidationTest = () => {
                    if (tsUseCenterPreview.Value && SourceVm.SelectedCenterPreview == null) return false;
                    return true;
                }
            };
            rules.Add(l);
            l = new ValidationRule
            {
                TargetControl = tsUseRightPreview,
                ErrorMessage = "Please select an item to display for this preview.",
                ValidationTest = () => {
                    if (tsUseRightPreview.Value && SourceVm.SelectedRightPreview == null) return false;
                    return true;
                }
            };
            rules.Add(l);
            return new Ok();
        }
        #endregion
    }
}
