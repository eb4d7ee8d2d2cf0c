/*
 * A resizable list-maintenance dialog showing status history as a parent list above a child
 * section. The two sit in a one-column table with a separator between them. InitializeForm first
 * checks the StatusHistoryViewOpen permission. It then requires view data wrapping an
 * IWorkspaceDataContainer. That container goes to the child, which also gets the button bar and
 * becomes primary, and then to the parent. Only then are the two linked for
 * MemberStatusHistoryDto. The first failing step's result is returned and the later steps are
 * skipped. The title is read from the parent only after all of this succeeds.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Members.UserControls;
using prironor.Enum;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Results;
using prironor.Shared.Services;



namespace prironor.Client.Members.Views
	{
	/// <summary>
	/// NonShared creation gives every export request its own form instance.
	/// </summary>
	[Export("StatusHistoryView", typeof (Form))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class StatusHistoryView : ViewListMaintBase
		{
		private IContainer components = null;
		private StatusHistoryParentUserControl ucParent;
		private MtSeparatorHorz mtSeparatorHorz1;
		private StatusHistoryChildUserControl ucChild;
		/// <summary>
		/// Row 0 holds the parent at 100 percent. The separator and child rows use default,
		/// auto-sized row styles, so the parent takes whatever height remains when the form is
		/// resized.
		/// </summary>
		private MtTableLayoutPanel mtTableLayoutPanel1;


		#region Constructor

		public StatusHistoryView()
			{
			InitializeComponent();
			// Replaces the colour hard-coded in InitializeComponent with the shared form
			// background colour.
			mtTableLayoutPanel1.BackColor = CommonColors.FormBkgColor;
			ControlModService.SetResizableDialogView(this);
			}

		#endregion Constructor


		#region Methods

		protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
			{
				// user needs permission to this form
			if(!SecuritySvc.CheckAllowed(SecurityKey.StatusHistoryViewOpen))
                {
				// The permission check runs before the parameter is even inspected, so a denied
				// user gets SecurityFail whatever data was passed.
				return new SecurityFail();
				}

				// received the expected parameter?
			var viewData = viewDataParm as ViewDataTDto<IWorkspaceDataContainer>;

			if(viewData == null)
                {
				return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
				}


			// The child gets the button bar and is initialized before the parent, so it can be
			// registered as primary straight away.
			IResult result = ucChild.Initialize(MainButtonBar, viewData.Value);
			if(result.IsError)
                {
				return result;
				}

			SetPrimaryUserControl(ucChild);

			result = ucParent.Initialize(viewData.Value);
			if(result.IsError)
                {
				return result;
				}

		    // Linking needs both controls already initialized with the same container, so this
		    // step comes last.
		    result = ListMaintHelper.LinkParentAndChild<MemberStatusHistoryDto>(ucParent, ucChild);
			if(result.IsError)
                {
				return result;
				}

            // form title
			Text = ucParent.WindowTitle;
			
			LogOpenCloseEvent(EventLogArea.App, Text);

			// Returns a new Ok rather than the link result, which is known to be non-error here.
			return new Ok();
			}

		#endregion Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
			{
				this.ucParent = new prironor.Client.Members.UserControls.StatusHistoryParentUserControl();
				this.mtSeparatorHorz1 = new prironor.Shared.CustomControls.MtSeparatorHorz();
				this.ucChild = new prironor.Client.Members.UserControls.StatusHistoryChildUserControl();
				this.mtTableLayoutPanel1 = new prironor.Shared.CustomControls.MtTableLayoutPanel();
				this.mtTableLayoutPanel1.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
				this.SuspendLayout();
				// 
				// MainButtonBar
				// 
				this.MainButtonBar.Location = new System.Drawing.Point(264, 354);
				// 
				// ucParent
				// 
				this.ucParent.Dock = System.Windows.Forms.DockStyle.Fill;
				this.ucParent.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.ucParent.Location = new System.Drawing.Point(8, 8);
				this.ucParent.Name = "ucParent";
				this.ucParent.Size = new System.Drawing.Size(487, 210);
				this.ucParent.TabIndex = 3;
				this.ucParent.WindowTitle = "(Set in Parent UC)";
				// 
				// mtSeparatorHorz1
				// 
				this.mtSeparatorHorz1.BackColor = System.Drawing.Color.Transparent;
				this.mtSeparatorHorz1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.mtSeparatorHorz1.CausesValidation = false;
				this.mtSeparatorHorz1.Dock = System.Windows.Forms.DockStyle.Top;
				this.mtSeparatorHorz1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
				this.mtSeparatorHorz1.Location = new System.Drawing.Point(5, 226);
				this.mtSeparatorHorz1.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
				this.mtSeparatorHorz1.Name = "mtSeparatorHorz1";
				this.mtSeparatorHorz1.Size = new System.Drawing.Size(493, 3);
				this.mtSeparatorHorz1.TabIndex = 5;
				// 
				// ucChild
				// 
				this.ucChild.Dock = System.Windows.Forms.DockStyle.Top;
				this.ucChild.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.ucChild.Location = new System.Drawing.Point(8, 237);
				this.ucChild.Name = "ucChild";
				this.ucChild.Size = new System.Drawing.Size(487, 87);
				this.ucChild.TabIndex = 4;
				// 
				// mtTableLayoutPanel1
				// 
				this.mtTableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
				this.mtTableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
				this.mtTableLayoutPanel1.ColumnCount = 1;
				this.mtTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
				this.mtTableLayoutPanel1.Controls.Add(this.ucParent, 0, 0);
				this.mtTableLayoutPanel1.Controls.Add(this.mtSeparatorHorz1, 0, 1);
				this.mtTableLayoutPanel1.Controls.Add(this.ucChild, 0, 2);
				this.mtTableLayoutPanel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
				this.mtTableLayoutPanel1.Location = new System.Drawing.Point(-1, 3);
				this.mtTableLayoutPanel1.Name = "mtTableLayoutPanel1";
				this.mtTableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
				this.mtTableLayoutPanel1.RowCount = 3;
				this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
				this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
				this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
				this.mtTableLayoutPanel1.Size = new System.Drawing.Size(503, 332);
				this.mtTableLayoutPanel1.TabIndex = 6;
				// 
				// StatusHistoryView
				// 
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
				this.ClientSize = new System.Drawing.Size(501, 390);
				this.Controls.Add(this.mtTableLayoutPanel1);
				this.Name = "StatusHistoryView";
				this.Text = "Status Change History";
				this.Controls.SetChildIndex(this.MainButtonBar, 0);
				this.Controls.SetChildIndex(this.mtTableLayoutPanel1, 0);
				this.mtTableLayoutPanel1.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)(this)).EndInit();
				this.ResumeLayout(false);

            }
		#endregion
		}
	}
