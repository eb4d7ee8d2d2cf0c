/*
 * Hosts the editing window for one member record, which is exported through MEF under the name
 * "MemberRecordView". InitializeForm checks the incoming view data and loads it into a
 * MemberDataContainer held in WorkspaceData. It then starts the General tab, hooks Save, sets the
 * title, tab and command bar, logs the open and shows any custom buttons. The base class later
 * calls GetControlToActivate to build other tabs on demand. Each tab gets the same WorkspaceData
 * and MainButtonBar, so WorkspaceData must be filled before any tab is initialized.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.Mef;
using prironor.Enum;
using prironor.Client.Members.UserControls;
using prironor.Client.Members.Services;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.ViewModels;


namespace prironor.Client.Members.Views
{
	
	/// <summary>
	/// NonShared creation gives every import a new form, so each opened record has its own instance
	/// and state.
	/// </summary>
	[PartCreationPolicy(CreationPolicy.NonShared), Export("MemberRecordView", typeof(Form))]
	public class MemberRecordView : WorkspaceRecordViewBase
	{
		/// <summary>
		/// Kept in a field so the Save click handler can still reach the caller's record after
		/// InitializeForm has returned.
		/// </summary>
		private WorkspaceListDto _workspaceRecord;

		private IContainer components;
		private MtButton btnCustom1;
		private MtButton btnCustom2;
		/// <summary>
		/// Built by the designer and docked in pnlDataPages, so the General tab exists from
		/// construction, unlike the tabs created in GetControlToActivate.
		/// </summary>
		private MemberTabGeneralUserControl ucMemberGeneral;
		/// <summary>
		/// Returned by GetTabContainerControl as the host into which the base class places tab
		/// controls.
		/// </summary>
		private Panel pnlDataPages;


		public MemberRecordView()
		{
			this.InitializeComponent();
		}

		protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
		{
			// The as-cast yields null both for a null argument and for view data of another type,
			// and both are rejected.
			ViewDataEditDto<WorkspaceListDto> viewData = viewDataParm as ViewDataEditDto<WorkspaceListDto>;
			if (viewData == null)
			{
				return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
			}

			// Reset runs before SetViewData so the container starts cleared before the new record
			// and the Members security key are applied.
			base.WorkspaceData = MefService.GetExportedValue<MemberDataContainer>();
			this.WorkspaceData.Reset();
			this.WorkspaceData.SetViewData(viewData, SecurityKey.Members);
			// Reference data NOT included
			if (viewData.ReferenceData != null)
			{
				// Replaced only when the caller supplied reference data; otherwise the container
				// keeps what Reset and SetViewData left.
				WorkspaceData.ReferenceData = viewData.ReferenceData;
			}

			// Runs after WorkspaceData is filled because the tab reads from it; an error returns
			// early, before Save hooking, title, logging or custom buttons.
			var initRslt = this.ucMemberGeneral.Initialize(this.WorkspaceData, this.MainButtonBar);
			if (initRslt.IsError)
			{
				return initRslt;
			}

			// Save button to set flag to tell caller that the grid needs to be refreshed.
			this._workspaceRecord = viewData.RecordToEdit;
			// The handler only sets the flag and does not perform the save itself.
			this.MainButtonBar.SaveButton.Click += delegate (object se, EventArgs p)
			{
				_workspaceRecord.IsWorkspaceListRowRefreshNeeded = true;
			};

			base.DefaultWindowTitle = "Member";
			base.SetActiveTab(TabSectionEnum.MemberGeneral, this.ucMemberGeneral);
			base.SetupCommandBar(WorkspaceTypeEnum.Member, MessageToken.UpdatePanelTitle);

			// Log Open
			var id = viewData.RecordToEdit.RecordId == 0 ? "<New>" : viewData.RecordToEdit.SearchName;
			// A record with RecordId 0 is logged as "<New>", and any other record is logged under
			// its SearchName.
			base.LogOpenCloseEvent(EventLogArea.Member, id);


			// Read-only data hides Save, so the button bar offers no way to store edits.
			if (base.WorkspaceData.IsReadOnly)
			{
				this.MainButtonBar.HideSaveButton();
			}

			// Show Customization button(s)
			SetupCustomizations();


			return new Ok();
		}	// End - InitializeForm

		protected override Control GetTabContainerControl()
		{
			return this.pnlDataPages;
		}

		/// <summary>
		/// Returns a newly exported tab control initialized with the shared WorkspaceData and
		/// MainButtonBar. It returns null for MemberGeneral, which already exists, and for any
		/// failure after the error has been reported, so callers see null in both cases.
		/// </summary>
		protected override IMtWorkspaceRecordTabSection GetControlToActivate(TabSectionEnum tabSection)
		{
			IResult initResult;
			IMtWorkspaceRecordTabSection control;
			switch (tabSection)
			{
				case TabSectionEnum.MemberGeneral:
					return null;			// This is already created during startup, just needs to be displayed
				case TabSectionEnum.MemberDues:
					// Check License - full Dues tab only if Professional license
					if (ApplicationService.IsProfessionalVersion)
					{
						control = MefService.GetExportedValue<MemberTabDuesUserControl>();
						initResult = control.Initialize(base.WorkspaceData, this.MainButtonBar);
					}
					else
					{
						control = MefService.GetExportedValue<MemberTabDuesStdUserControl>();
						initResult = control.Initialize(base.WorkspaceData, this.MainButtonBar);
					}
					break;

				case TabSectionEnum.MemberDonations:
					control = MefService.GetExportedValue<MemberTabDonationsUserControl>();
					initResult = control.Initialize(base.WorkspaceData, this.MainButtonBar);
					break;
				case TabSectionEnum.MbrItem:
					control = MefService.GetExportedValue<MemberTabItemsUserControl>();
					initResult = control.Initialize(base.WorkspaceData, this.MainButtonBar);
					break;
				case TabSectionEnum.MbrPer:
					control = MefService.GetExportedValue<MemberTabFriendsFamilyUserControl>();
					initResult = control.Initialize(base.WorkspaceData, this.MainButtonBar);
					break;
				case TabSectionEnum.MbrGrp:
					control = MefService.GetExportedValue<MemberTabGroupRelUserControl>();
					initResult = control.Initialize(base.WorkspaceData, this.MainButtonBar);
					break;
				case TabSectionEnum.MbrToDo:
					control = MefService.GetExportedValue<MemberTabToDoUserControl>();
					initResult = control.Initialize(base.WorkspaceData, this.MainButtonBar);
					break;
				case TabSectionEnum.MbrFile:
					control = MefService.GetExportedValue<MemberTabFilesUserControl>();
					initResult = control.Initialize(base.WorkspaceData, this.MainButtonBar);
					break;
				case TabSectionEnum.MbrMbr:
					control = MefService.GetExportedValue<MemberTabMemberRelUserControl>();
					initResult = control.Initialize(base.WorkspaceData, this.MainButtonBar);
					break;
				case TabSectionEnum.MbrAct:
					control = MefService.GetExportedValue<MemberTabActivitiesUserControl>();
					initResult = control.Initialize(base.WorkspaceData, this.MainButtonBar);
					break;
				case TabSectionEnum.MbrCus:
					control = MefService.GetExportedValue<MemberTabCustomFieldsUserControl>();
					initResult = control.Initialize(base.WorkspaceData, this.MainButtonBar);
					break;
				default:
					// An unmapped section becomes an AppError with a null control, so it goes
					// through the same reporting path below.
					initResult = new AppError($"The requested tab section has not been defined in {ToString()}.GetControlToActivate method.");
					control = null;
					break;
			}

			// Check for error
			if (initResult.IsError)
			{
				// The error is handled here, so the caller only sees null and gets no result
				// object.
				base.ExceptionSvc.HandleErrorResult(initResult);
				return null;
			}

			return control;

		}	// End - GetControlToActivate

		/// <summary>
		/// Setup any customizations - Custom buttons, replacement images, etc.
		/// </summary>
		private void SetupCustomizations()
		{

			// Ensure buttons are hidden when form is loaded (custom buttons are made visible in Setup call)
			// This was done because the buttons are set to Hidden in the Designer to ensure they don't appear when no customization library.
			this.btnCustom1.Visible = false;
			this.btnCustom2.Visible = false;

			// Each custom button becomes visible only when ConfigureMemberViewButton returns true
			// for it; otherwise it stays hidden from the lines above.
			if (ApplicationService.IsCustomized)
			{
				// Custom Button 1
				// Check if button is to be Visible - Show Button and Register Event Handler
				// Must register even if finds no records to notify the Customization object the button was clicked.
				if (ApplicationService.Customization.ConfigureMemberViewButton(this.btnCustom1, ExtMemberBtnNbr.One))
				{
					// Remove Event Handler before Adding new one (in case called more than once)
					this.btnCustom1.ClickSecure -= delegate (object e, EventArgs p)
					{
						this.ucMemberGeneral.SendMemberCustomButton1ClickMessage();
					};
					this.btnCustom1.ClickSecure += delegate (object e, EventArgs p)
					{
						this.ucMemberGeneral.SendMemberCustomButton1ClickMessage();
					};
					// Clicks are passed to the General tab, which sends the custom-button message.
					this.btnCustom1.Visible = true;
				}

				// Custom Button 2
				// Check if button is to be Visible - Show Button and Register Event Handler
				// Must register even if finds no records to notify the Customization object the button was clicked.
				if (ApplicationService.Customization.ConfigureMemberViewButton(this.btnCustom2, ExtMemberBtnNbr.Two))
				{
					// Remove Event Handler before Adding new one (in case called more than once)
					this.btnCustom2.ClickSecure -= delegate (object e, EventArgs p)
					{
						this.ucMemberGeneral.SendMemberCustomButton2ClickMessage();
					};
					this.btnCustom2.ClickSecure += delegate (object e, EventArgs p)
					{
						this.ucMemberGeneral.SendMemberCustomButton2ClickMessage();
					};
					this.btnCustom2.Visible = true;
				}

			}
		}

		/// <summary>
		/// Disposes designer components, when any exist, before the base form cleans up.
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
		/// Designer layout: the two custom buttons sit bottom-left at x 12 and 128 and start
		/// hidden, and the data panel, starting at y 50, holds the General tab.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCustom1 = new MtButton();
			this.btnCustom2 = new MtButton();
			this.ucMemberGeneral = new MemberTabGeneralUserControl();
			this.pnlDataPages = new Panel();
			((ISupportInitialize)(this.btnCustom1)).BeginInit();
			((ISupportInitialize)(this.btnCustom2)).BeginInit();
			this.pnlDataPages.SuspendLayout();
			((ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// MainButtonBar
			// 
			this.MainButtonBar.Location = new Point(707, 686);
			// 
			// btnCustom1
			// 
			this.btnCustom1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btnCustom1.CausesValidation = false;
			this.btnCustom1.Disabled = false;
			this.btnCustom1.Font = new Font("Segoe UI", 8.25F);
			this.btnCustom1.Hidden = false;
			this.btnCustom1.Location = new Point(12, 688);
			this.btnCustom1.Name = "btnCustom1";
			this.btnCustom1.SecurityKeyword = SecurityKey.None;
			this.btnCustom1.Size = new Size(110, 24);
			this.btnCustom1.TabIndex = 3;
			this.btnCustom1.TabStop = false;
			this.btnCustom1.Text = "Custom";
			this.btnCustom1.ThemeName = "ControlDefault";
			this.btnCustom1.ToolTipText = "";
			this.btnCustom1.Visible = false;
			// 
			// btnCustom2
			// 
			this.btnCustom2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btnCustom2.CausesValidation = false;
			this.btnCustom2.Disabled = false;
			this.btnCustom2.Font = new Font("Segoe UI", 8.25F);
			this.btnCustom2.Hidden = false;
			this.btnCustom2.Location = new Point(128, 688);
			this.btnCustom2.Name = "btnCustom2";
			this.btnCustom2.SecurityKeyword = SecurityKey.None;
			this.btnCustom2.Size = new Size(110, 24);
			this.btnCustom2.TabIndex = 4;
			this.btnCustom2.TabStop = false;
			this.btnCustom2.Text = "Custom";
			this.btnCustom2.ThemeName = "ControlDefault";
			this.btnCustom2.ToolTipText = "";
			this.btnCustom2.Visible = false;
			// 
			// ucMemberGeneral
			// 
			this.ucMemberGeneral.Dock = DockStyle.Fill;
			this.ucMemberGeneral.Location = new Point(0, 0);
			this.ucMemberGeneral.Name = "ucMemberGeneral";
			this.ucMemberGeneral.Size = new Size(948, 623);
			this.ucMemberGeneral.TabIndex = 6;
			this.ucMemberGeneral.WindowTitle = "General Info";
			// 
			// pnlDataPages
			// 
			this.pnlDataPages.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
			| AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.pnlDataPages.Controls.Add(this.ucMemberGeneral);
			this.pnlDataPages.Location = new Point(1, 50);
			this.pnlDataPages.Name = "pnlDataPages";
			this.pnlDataPages.Size = new Size(948, 623);
			this.pnlDataPages.TabIndex = 7;
			// 
			// MemberRecordView
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(949, 720);
			this.Controls.Add(this.pnlDataPages);
			this.Controls.Add(this.btnCustom2);
			this.Controls.Add(this.btnCustom1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "MemberRecordView";
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.Controls.SetChildIndex(this.MainButtonBar, 0);
			this.Controls.SetChildIndex(this.btnCustom1, 0);
			this.Controls.SetChildIndex(this.btnCustom2, 0);
			this.Controls.SetChildIndex(this.pnlDataPages, 0);
			((ISupportInitialize)(this.btnCustom1)).EndInit();
			((ISupportInitialize)(this.btnCustom2)).EndInit();
			this.pnlDataPages.ResumeLayout(false);
			((ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
