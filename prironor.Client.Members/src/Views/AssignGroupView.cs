using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Members.UserControls;
using prironor.Enum;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Members.Views
	{
	/// <summary>
	/// Exported under this name with a new instance per request; expects the selected members as a
	/// list of workspace rows.
	/// </summary>
	[Export("AssignGroupView", typeof (Form))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
    public class AssignGroupView:ViewDialogBase
		{
		#region Constructors

		public AssignGroupView()
			{
			InitializeComponent();
			ControlModService.SetFixedDialogView(this);
			}

		#endregion Constructors


		private IContainer components = null;

		private ListAssignGroupUserControl ucMain;




		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
			{
			if(disposing && (components != null))
				{
				components.Dispose();
				}
				// when 'true', this means "I am called explictly" Dispose managed resources here
			base.Dispose(disposing);
			}



		#region Methods

		protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
			{
				// received the expected parameter?
			var viewData = viewDataParm as ViewDataTDto<List<WorkspaceListDto>>;

			if(viewData == null)
                {
				return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
				}

			// Any confirming action is left to the user control, which gets the button bar.
			SetOkCancelMode(OkCancelMode.PopupDialog);

			// The argument order here is data first, then button bar, unlike the mass change
			// dialog.
			IResult result = ucMain.Initialize(viewData, MainButtonBar);
			if(result.IsError)
                {
				return result;
				}
			SetPrimaryUserControl(ucMain);


			Text = MenuTextEnum.AssignGroup.Text;

			LogOpenCloseEvent(EventLogArea.App, Text);

			// Returns the control's own result rather than a new Ok, so a non-error result from
			// the control reaches the caller.
			return result;
			}
		#endregion Methods


		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
            {
				this.ucMain = new prironor.Client.Members.UserControls.ListAssignGroupUserControl();
				((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
				this.SuspendLayout();
				// 
				// MainButtonBar
				// 
				this.MainButtonBar.Location = new System.Drawing.Point(132, 116);
				// 
				// ucMain
				// 
				this.ucMain.Location = new System.Drawing.Point(4, 4);
				this.ucMain.Name = "ucMain";
				this.ucMain.Size = new System.Drawing.Size(365, 86);
				this.ucMain.TabIndex = 1;
				// 
				// AssignGroupView
				// 
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
				this.ClientSize = new System.Drawing.Size(374, 149);
				this.Controls.Add(this.ucMain);
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
				this.Name = "AssignGroupView";
				this.Text = "AssignGroupView";
				this.Controls.SetChildIndex(this.MainButtonBar, 0);
				this.Controls.SetChildIndex(this.ucMain, 0);
				((System.ComponentModel.ISupportInitialize)(this)).EndInit();
				this.ResumeLayout(false);
            }
		#endregion
	}
}
