/*
 * Dialog form, exported under the name GroupMassDuesView, that hosts the list-post-groups user
 * control for a list of workspace entries passed as view data. InitializeForm rejects other view
 * data and sets popup OK/Cancel mode before it initializes the control with the list and the
 * button bar. It then registers the control as primary, takes its title from the AddBulkPostings
 * menu text and logs the open.
 */
using prironor.Client.Groups.UserControls;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.Collections.Generic;

namespace prironor.Client.Groups.Views
{
    //--------------------------------------------------------------------------
    [System.ComponentModel.Composition.Export("GroupMassDuesView", typeof(System.Windows.Forms.Form))]
    [System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public partial class GroupMassPostView : ViewDialogBase
    {
        #region Constructor

        public GroupMassPostView()
        {
            this.InitializeComponent();
            ControlModService.SetFixedDialogView(this);
        }

        #endregion

        #region Initialize Form

        override protected IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            //some forms require viewDataParm
            if (!(viewDataParm is ViewDataTDto<List<WorkspaceListDto>> massPostDto))
            {
                // Null, or any view data other than ViewDataTDto<List<WorkspaceListDto>>, ends
                // initialization here with an invalid-argument error.
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }

            // The mode is set before the control is initialized, so popup mode stays set even when
            // the control returns an error.
            SetOkCancelMode(OkCancelMode.PopupDialog);
            var result = this.ucMain.Initialize(massPostDto, this.MainButtonBar);
            if (result.IsError) {
                return result;
            }

            base.SetPrimaryUserControl(this.ucMain);
            this.Text = MenuTextEnum.AddBulkPostings.Text;
            base.LogOpenCloseEvent(EventLogArea.Interface, this.Text);
            return result;
        }
        #endregion
    }
}
