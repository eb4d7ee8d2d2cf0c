/*
 * Defines the MEF-exported, non-shared group list workspace form, whose only content is a
 * workspace list user control docked to fill it. InitializeForm checks the GroupList security key,
 * sets the workspace info, initializes the list control with the view name, workspace type and
 * message token, and then logs the open event; a failed step ends the method and returns its
 * result.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.UserControls.Workspace;
using prironor.Client.Groups.UserControls;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Groups.Views
{
    [Export("GroupListView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class GroupListView : WorkspaceViewBase
    {

        public GroupListView()
        {
            InitializeComponent();
        }

        #region Overrides

        /// <summary>
        /// A failed security check returns SecurityFail before any workspace info is set, and the
        /// check itself shows the error.
        /// </summary>
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // Ensure the security program is authorized
            if (SecuritySvc.CheckAllowed(SecurityKey.GroupList, showError: true) == false)
                return new SecurityFail();

            // Set the StandardCommand Bar
            this.SetWorkspaceInfo(WorkspaceTypeEnum.GroupList, MessageToken.ActiveWorkspaceScreenUpdated);

            // Initialize User Controls
            IResult resultFromInitializeCommon = ucGroupList.Initialize(new object[] { "GroupListView", WorkspaceTypeEnum.GroupList, MessageToken.ActiveWorkspaceScreenUpdated });
            // A failed list control initialization is passed back unchanged, so no open event is
            // logged for it.
            if (resultFromInitializeCommon.IsError)
                return resultFromInitializeCommon;

            this.LogOpenCloseEvent(EventLogArea.Workspace, Text);
            return new Ok();
        }

        #endregion
    }
}
