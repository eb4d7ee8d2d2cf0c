/*
 * Hosts the list-maintenance screen for custom field options. InitializeStart checks that it was
 * given a ViewDataCustomFieldOptionsMaintDto, builds and initializes a
 * CustomFieldOptionParentViewModel from it, then hands that view model to the base control. Only
 * after that does it set the window title, the add, edit and delete buttons, and the grid sort.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Enum;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.SystemLists
{
    /// <summary>
    /// MEF's NonShared policy means every import or export request gets its own new instance of
    /// this control.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CustomFieldOptionParentUserControl : MtListMaintParentUserControl
    {
        private IContainer components;

        /// <summary>
        ///     Constructor.
        /// </summary>
        public CustomFieldOptionParentUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private IListMaintParentViewModel<CustomFieldOptionListDto> SourceVm { get; set; }

        protected override IResult InitializeStart(params object[] args)
        {
            // If the check fails, an error result is returned before any view model is created, so
            // SourceVm stays unset.
            if (!CheckArgs(args, new[] { typeof(ViewDataCustomFieldOptionsMaintDto) }))
                return new AppErrorInvalidArg(GetType().Name, @"Invalid parameter.");

            var vdMaintDto = (ViewDataCustomFieldOptionsMaintDto)args[0];

            //  Create view model.
            SourceVm = new CustomFieldOptionParentViewModel(VmSvcPkg, vdMaintDto);
            var result = SourceVm.Initialize(this); // Don't require permission level on parent.
            // An error here returns at once, so the base control is never bound to a view model
            // that failed to initialize.
            if (result.IsError)
                return result;

            SetSourceViewModel(SourceVm);

            //  Set title to override.
            WindowTitle = @"Custom Field Options";

            SetupButtons();

            gvList.SetSort<CustomFieldOptionListDto>();

            return result;
        }

        private void SetupButtons()
        {
            // All three actions are turned on, but each is tied to its own security keyword, which
            // the base button bar is given along with them.
            var buttonBarSettingsDto = new ListMaintButtonBarSettingsDto
            {
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true,
                AddSecurityKeyword = SecurityKey.ADD_CUSTOM_FIELD,
                DeleteSecurityKeyword = SecurityKey.DEL_CUSTOM_FIELD,
                EditSecurityKeyword = SecurityKey.CHG_CUSTOM_FIELD
            };

            SetVisibleButtons(buttonBarSettingsDto);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.None;
        }
    }
}
