/*
 * Opens a fixed-size popup dialog for changing data on several selected members at once, split
 * across General, Address and Custom Field tabs that each hold one bulk-update user control.
 * InitializeForm accepts only a list of workspace rows. It then hands that list, the button bar
 * and the address and custom controls to the general control. Only after that succeeds does it
 * make the general control primary, set the titles and log the open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Members.UserControls;
using prironor.Enum;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Results;
using prironor.Shared.Services;


namespace prironor.Client.Members.Views
	{
	/// <summary>
	/// Exported under this name with a new instance per request; the incoming data must be a list
	/// of selected workspace rows.
	/// </summary>
	[Export("MemberMassChangeView", typeof (Form))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class MemberMassChangeView:ViewDialogBase
	{
		#region Constructors

		public MemberMassChangeView()
			{
			// Builds the controls and places MainButtonBar before the dialog service is applied to
			// the form.
			InitializeComponent();
			ControlModService.SetFixedDialogView(this);
			}

		#endregion Constructors


		/// <summary>
		/// Never assigned by InitializeComponent, so it stays null and the check in Dispose skips
		/// it.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Page strip holding the three pages; each page docks one bulk-update control to fill it.
		/// </summary>
		private MtPageStripView pgStripView;
		private Telerik.WinControls.UI.RadPageViewPage pageGeneral;
		private ListBulkUpdGeneralUserControl ucGeneral;
		private Telerik.WinControls.UI.RadPageViewPage pageAddress;
		private ListBulkUpdAddressUserControl ucAddress;
		private Telerik.WinControls.UI.RadPageViewPage pageCustomFields;
		private ListBulkUpdCustomUserControl ucCustom;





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

			// The as-cast yields null both for a null argument and for any other payload type, and
			// either case ends here.
			if(viewData == null)
                {
				return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
				}

			SetOkCancelMode(OkCancelMode.PopupDialog);

			// The general page control receives the address and custom field controls along with
			// the button bar, so it drives all three pages; the other two are not initialized
			// separately here.
			IResult result = ucGeneral.Initialize(MainButtonBar, viewData, ucAddress, ucCustom);
			// On error nothing below runs, so no primary control is set, the title stays the
			// designer's text and nothing is logged.
			if(result.IsError)
                {
				return result;
				}
			SetPrimaryUserControl(ucGeneral);

			// Page captions are copied from each control after initialization, replacing the
			// designer's fixed captions.
			Text = MenuTextEnum.MemberChangeDataBulk.Text;
		    pageGeneral.Text = ucGeneral.Text;
		    pageAddress.Text = ucAddress.Text;
		    pageCustomFields.Text = ucCustom.Text;
	
			// Logged after the title is set so the entry names the menu text rather than the
			// designer placeholder.
			LogOpenCloseEvent(EventLogArea.App, Text);

			// Any non-error result from the general control is dropped; callers always get a fresh
			// Ok here.
			return new Ok();
			}
		#endregion Methods


		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
            {
				this.pgStripView = new prironor.Shared.CustomControls.MtPageStripView();
				this.pageGeneral = new Telerik.WinControls.UI.RadPageViewPage();
				this.ucGeneral = new prironor.Client.Members.UserControls.ListBulkUpdGeneralUserControl();
				this.pageAddress = new Telerik.WinControls.UI.RadPageViewPage();
				this.ucAddress = new prironor.Client.Members.UserControls.ListBulkUpdAddressUserControl();
				this.pageCustomFields = new Telerik.WinControls.UI.RadPageViewPage();
				this.ucCustom = new prironor.Client.Members.UserControls.ListBulkUpdCustomUserControl();
				((System.ComponentModel.ISupportInitialize)(this.pgStripView)).BeginInit();
				this.pgStripView.SuspendLayout();
				this.pageGeneral.SuspendLayout();
				this.pageAddress.SuspendLayout();
				this.pageCustomFields.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
				this.SuspendLayout();
				// 
				// MainButtonBar
				// 
				this.MainButtonBar.Location = new System.Drawing.Point(653, 495);
				// 
				// pgStripView
				// 
				this.pgStripView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
				this.pgStripView.Controls.Add(this.pageGeneral);
				this.pgStripView.Controls.Add(this.pageAddress);
				this.pgStripView.Controls.Add(this.pageCustomFields);
				this.pgStripView.Font = new System.Drawing.Font("Segoe UI", 8.25F);
				this.pgStripView.Location = new System.Drawing.Point(7, 8);
				this.pgStripView.Margin = new System.Windows.Forms.Padding(0);
				this.pgStripView.Name = "pgStripView";
				this.pgStripView.SelectedPage = this.pageGeneral;
				this.pgStripView.Size = new System.Drawing.Size(879, 472);
				this.pgStripView.TabIndex = 1;
				this.pgStripView.ThemeName = "ControlDefault";
				// 
				// pageGeneral
				// 
				this.pageGeneral.Controls.Add(this.ucGeneral);
				this.pageGeneral.ItemSize = new System.Drawing.SizeF(83F, 26F);
				this.pageGeneral.Location = new System.Drawing.Point(5, 30);
				this.pageGeneral.Name = "pageGeneral";
				this.pageGeneral.Size = new System.Drawing.Size(869, 437);
				this.pageGeneral.Text = "General Data";
				// 
				// ucGeneral
				// 
				this.ucGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
				this.ucGeneral.Location = new System.Drawing.Point(0, 0);
				this.ucGeneral.Name = "ucGeneral";
				this.ucGeneral.Size = new System.Drawing.Size(869, 437);
				this.ucGeneral.TabIndex = 0;
				// 
				// pageAddress
				// 
				this.pageAddress.Controls.Add(this.ucAddress);
				this.pageAddress.ItemSize = new System.Drawing.SizeF(81F, 26F);
				this.pageAddress.Location = new System.Drawing.Point(5, 32);
				this.pageAddress.Name = "pageAddress";
				this.pageAddress.Size = new System.Drawing.Size(869, 435);
				this.pageAddress.Text = "Address Data";
				// 
				// ucAddress
				// 
				this.ucAddress.Dock = System.Windows.Forms.DockStyle.Fill;
				this.ucAddress.Location = new System.Drawing.Point(0, 0);
				this.ucAddress.Name = "ucAddress";
				this.ucAddress.Size = new System.Drawing.Size(869, 435);
				this.ucAddress.TabIndex = 0;
				// 
				// pageCustomFields
				// 
				this.pageCustomFields.Controls.Add(this.ucCustom);
				this.pageCustomFields.ItemSize = new System.Drawing.SizeF(106F, 26F);
				this.pageCustomFields.Location = new System.Drawing.Point(5, 32);
				this.pageCustomFields.Name = "pageCustomFields";
				this.pageCustomFields.Size = new System.Drawing.Size(869, 435);
				this.pageCustomFields.Text = "Custom Field Data";
				// 
				// ucCustom
				// 
				this.ucCustom.Dock = System.Windows.Forms.DockStyle.Fill;
				this.ucCustom.Location = new System.Drawing.Point(0, 0);
				this.ucCustom.Name = "ucCustom";
				this.ucCustom.Size = new System.Drawing.Size(869, 435);
				this.ucCustom.TabIndex = 0;
				// 
				// MemberMassChangeView
				// 
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
				this.ClientSize = new System.Drawing.Size(895, 533);
				this.Controls.Add(this.pgStripView);
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
				this.Name = "MemberMassChangeView";
				this.Text = "AssignGroupView";
				this.Controls.SetChildIndex(this.MainButtonBar, 0);
				this.Controls.SetChildIndex(this.pgStripView, 0);
				((System.ComponentModel.ISupportInitialize)(this.pgStripView)).EndInit();
				this.pgStripView.ResumeLayout(false);
				this.pageGeneral.ResumeLayout(false);
				this.pageAddress.ResumeLayout(false);
				this.pageCustomFields.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)(this)).EndInit();
				this.ResumeLayout(false);
            }
		#endregion
	}
}
