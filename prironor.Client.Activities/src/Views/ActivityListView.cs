/*
 * Activity list workspace form: a WorkspaceListUserControl fills the client area. The
 * InitializeForm override checks ActivityAccess, sets the workspace info, initialises the list,
 * and then logs the opening.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Common.UserControls.Workspace;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Activities.Views
{
	/// <summary>
	/// The activity list workspace. NonShared gives every request a new list form.
	/// </summary>
	[PartCreationPolicy(CreationPolicy.NonShared), Export("ActivityListView", typeof(Form))]
	public class ActivityListView : WorkspaceViewBase
	{
		private IContainer components;
		private WorkspaceListUserControl ucActivityList;

		public ActivityListView()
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
			if (!SecuritySvc.CheckAllowed(SecurityKey.ActivityAccess, true)) return new SecurityFail(null);

			SetWorkspaceInfo(WorkspaceTypeEnum.ActivityList, MessageToken.MainToken);

			// The list gets the view's own class name together with the same workspace type and
			// message token that SetWorkspaceInfo received just above.
			var initRslt = this.ucActivityList.Initialize(nameof(ActivityListView), WorkspaceTypeEnum.ActivityList, MessageToken.MainToken);
			if (initRslt.IsError)
			{
				return initRslt;
			}

			// The log entry uses the window text, "Activity List" from InitializeComponent.
			LogOpenCloseEvent(EventLogArea.Activity, Text);

			return new Ok();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.ucActivityList = new WorkspaceListUserControl();
			((ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// ucActivityList
			// 
			this.ucActivityList.Dock = DockStyle.Fill;
			this.ucActivityList.Location = new Point(0, 0);
			this.ucActivityList.Name = "ucActivityList";
			this.ucActivityList.Size = new Size(1016, 595);
			this.ucActivityList.TabIndex = 3;
			// 
			// ActivityListView
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(1016, 595);
			this.Controls.Add(this.ucActivityList);
			this.Name = "ActivityListView";
			this.Text = "Activity List";
			((ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
