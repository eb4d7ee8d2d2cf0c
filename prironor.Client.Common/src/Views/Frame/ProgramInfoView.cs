/*
 * Shows program information beside a logo in a fixed-size popup dialog, with a label that switches
 * to a thanks panel. The layout is a three-column table of logo, separator and a panel that stacks
 * two user controls at the same origin. InitializeForm initializes both controls, then sets popup
 * mode, makes the info control primary, loads the logo, titles and logs the dialog, and last wires
 * the label click. Each click then swaps the two controls, and the thanks control takes the info
 * control's bounds each time it appears.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Shared;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Client.Common.UserControls.Frame;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Services;
using prironor.Resources;

namespace prironor.Client.Common.Views.Frame
{
    /// <summary>
    /// MEF exports this form under the contract name "ProgramInfoView". NonShared gives every
    /// import a fresh instance, so panel state never carries over between openings.
    /// </summary>
    [Export("ProgramInfoView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProgramInfoView : ViewDialogBase
    {
        #region Constructor

        public ProgramInfoView()
        {
            InitializeComponent();
            ControlModService.SetFixedDialogView(this);

            // With this false, the dialog does not store its window state on close.
            SaveWindowStateOnClose = false;
        }

        #endregion

        #region Initialization

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // Both panels must initialize before mode, title or logging are set. The first error
            // is returned unchanged.
            IResult result = ucProgramInfo.Initialize(MainButtonBar);
            if (result.IsError) return result;

            // The thanks panel takes no button bar. Only the info panel is tied to MainButtonBar.
            result = ucThanks.Initialize();
            if (result.IsError) return result;

            // default mode
            SetOkCancelMode(OkCancelMode.PopupDialog);
            // The info panel stays the primary control even while the thanks panel is on screen.
            SetPrimaryUserControl(ucProgramInfo);

            // The designer leaves the picture box empty, so the logo is assigned here from the
            // resources.
            pbLogo.Image = Images.MyrroLogo;

            Text = "Program Information";
            LogOpenCloseEvent(EventLogArea.Frame, Text);


            // The handler is attached only after both panels initialized, so an early error return
            // leaves the label without a click action.
            lblThanksTrigger.Click += new EventHandler(LblThanksTrigger_Click);

            // Returns the thanks panel's non-error result, the last one produced.
            return result;
        }

        #endregion Initialization

        #region Events

        /// <summary>
        /// Runs on each click of the label once InitializeForm has completed.
        /// </summary>
        private void LblThanksTrigger_Click(object sender, EventArgs e)
        {
            // The info panel's visibility decides the direction, so each click swaps between the
            // info and thanks panels.
            if (ucProgramInfo.Visible)
            {
                ucProgramInfo.Hide();
                // The thanks panel is designed smaller (428x248 against 431x265) and is not
                // anchored, so it copies the info panel's current bounds to cover the same area.
                ucThanks.Location = ucProgramInfo.Location;
                // Bounds are copied on every switch, so the thanks panel matches whatever size the
                // info panel has at that moment.
                ucThanks.Size = ucProgramInfo.Size;
                ucThanks.Show();
                // Both panels live in panel1, and this puts the thanks panel on top of panel1's
                // z-order.
                ucThanks.BringToFront();

                // ShowThanks is called only after the panel is visible and on top.
                ucThanks.ShowThanks();
            }
            else
            {
                ucThanks.Hide();

                ucProgramInfo.Show();
                // Raising the info panel again is needed because the previous click put the thanks
                // panel above it.
                ucProgramInfo.BringToFront();
            }
        }

        #endregion Events

        #region Visual Studio generated Code

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ucThanks starts hidden, so the first click finds the info panel visible and switches to
        /// thanks.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblThanksTrigger = new prironor.Shared.CustomControls.MtLabelTitle();
            this.mtSeparatorHorz1 = new prironor.Shared.CustomControls.MtSeparatorHorz();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.ucProgramInfo = new prironor.Client.Common.UserControls.Frame.ProgramInfoUserControl();
            this.ucThanks = new prironor.Client.Common.UserControls.Frame.ProgramInfoThanksUserControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.lblThanksTrigger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(390, 288);
            // 
            // lblThanksTrigger
            // 
            this.lblThanksTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblThanksTrigger.AutoSize = false;
            this.lblThanksTrigger.BackColor = System.Drawing.Color.Transparent;
            this.lblThanksTrigger.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblThanksTrigger.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThanksTrigger.ForeColor = System.Drawing.Color.Gray;
            this.lblThanksTrigger.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblThanksTrigger.Location = new System.Drawing.Point(4, 288);
            this.lblThanksTrigger.Name = "lblThanksTrigger";
            this.lblThanksTrigger.Size = new System.Drawing.Size(167, 18);
            this.lblThanksTrigger.TabIndex = 4;
            this.lblThanksTrigger.Text = "Thank You";
            this.lblThanksTrigger.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblThanksTrigger.ThemeName = "ControlDefault";
            this.lblThanksTrigger.ToolTipText = null;
            // 
            // mtSeparatorHorz1
            // 
            this.mtSeparatorHorz1.BackColor = System.Drawing.Color.Transparent;
            this.mtSeparatorHorz1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mtSeparatorHorz1.CausesValidation = false;
            this.mtSeparatorHorz1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtSeparatorHorz1.Location = new System.Drawing.Point(181, 0);
            this.mtSeparatorHorz1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.mtSeparatorHorz1.Name = "mtSeparatorHorz1";
            this.mtSeparatorHorz1.Size = new System.Drawing.Size(2, 268);
            this.mtSeparatorHorz1.TabIndex = 7;
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.Location = new System.Drawing.Point(3, 3);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(170, 170);
            this.pbLogo.TabIndex = 6;
            this.pbLogo.TabStop = false;
            // 
            // ucProgramInfo
            // 
            this.ucProgramInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucProgramInfo.Location = new System.Drawing.Point(0, 0);
            this.ucProgramInfo.Name = "ucProgramInfo";
            this.ucProgramInfo.Size = new System.Drawing.Size(431, 265);
            this.ucProgramInfo.TabIndex = 5;
            // 
            // ucThanks
            // 
            this.ucThanks.Location = new System.Drawing.Point(0, 0);
            this.ucThanks.Name = "ucThanks";
            this.ucThanks.Size = new System.Drawing.Size(428, 248);
            this.ucThanks.TabIndex = 8;
            this.ucThanks.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.mtSeparatorHorz1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.pbLogo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 7);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(630, 275);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucProgramInfo);
            this.panel1.Controls.Add(this.ucThanks);
            this.panel1.Location = new System.Drawing.Point(191, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(439, 264);
            this.panel1.TabIndex = 8;
            // 
            // ProgramInfoView
            // 
            this.ClientSize = new System.Drawing.Size(632, 326);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lblThanksTrigger);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimumSize = new System.Drawing.Size(640, 356);
            this.Name = "ProgramInfoView";
            this.Text = "ProgramInfoView";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.lblThanksTrigger, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.lblThanksTrigger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        private prironor.Shared.CustomControls.MtLabelTitle lblThanksTrigger;
        private prironor.Shared.CustomControls.MtSeparatorHorz mtSeparatorHorz1;
        private System.Windows.Forms.PictureBox pbLogo;
        private prironor.Client.Common.UserControls.Frame.ProgramInfoUserControl ucProgramInfo;
        private prironor.Client.Common.UserControls.Frame.ProgramInfoThanksUserControl ucThanks;
        /// <summary>
        /// Column 0 holds the logo, column 1 the separator and column 2 panel1, in one row sized to
        /// 100%.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;

        #endregion Designer generated code
    }
}
