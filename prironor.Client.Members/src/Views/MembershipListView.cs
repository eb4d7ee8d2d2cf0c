/*
 * Opens the member list workspace: after a security check it marks the workspace as a Member
 * workspace, initialises the docked list control, and logs the open. The list control fills the
 * whole form, so it provides the window's content.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.Mef;
using prironor.Client.Common.UserControls.Workspace;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Results;
using prironor.Enum;


namespace prironor.Client.Members.Views
{
	/// <summary>
	/// NonShared gives every request a new list form.
	/// </summary>
	[PartCreationPolicy(CreationPolicy.NonShared), Export("MembershipListView", typeof(System.Windows.Forms.Form))]
	public class MembershipListView : WorkspaceViewBase
    {
		private IContainer components;
		private WorkspaceListUserControl ucMembershipList;

		public MembershipListView()
        {
            this.InitializeComponent();
        }

		/// <summary>
		/// The security check must come first. A failure returns SecurityFail before the list is
		/// initialised or the open is logged.
		/// </summary>
		protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
		{
			// Check Security First!
			// Must have this code in ALL Workspaces!!!
			var securityOk = base.SecuritySvc.CheckAllowed(SecurityKey.WIN_MEM_LIST, true);
			if (!securityOk) return new SecurityFail(null);

			// Uses the same Member type and ribbon message token that the list control receives on
			// the next call.
			base.SetWorkspaceInfo(WorkspaceTypeEnum.Member, MessageToken.SelectedRibbonMenu);

			// nameof gives the string "MembershipListView", which matches this form's Export name.
			var initRslt = this.ucMembershipList.Initialize(nameof(MembershipListView), WorkspaceTypeEnum.Member, MessageToken.SelectedRibbonMenu);
			if (initRslt.IsError)
			{
				// On failure the open is not logged, and the list control's error result goes back
				// to the caller unchanged.
				return initRslt;
			}

			// Log Open
			base.LogOpenCloseEvent(EventLogArea.Member, this.Text);

			return new Ok();

		}	// End - InitializeForm

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets Text to "Membership List", the value InitializeForm logs when the form opens.
		/// </summary>
		private void InitializeComponent()
		{
			this.ucMembershipList = new WorkspaceListUserControl();
			((ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// ucMembershipList
			// 
			this.ucMembershipList.Dock = DockStyle.Fill;
			this.ucMembershipList.Location = new Point(0, 0);
			this.ucMembershipList.Name = "ucMembershipList";
			this.ucMembershipList.Size = new Size(1016, 595);
			this.ucMembershipList.TabIndex = 3;
			// 
			// MembershipListView
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(1016, 595);
			this.Controls.Add(this.ucMembershipList);
			this.Name = "MembershipListView";
			this.Text = "Membership List";
			((ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
