/*
 * Builds a resizable dialog that shows deposits as a parent list above a child list, stacked in
 * one table layout with a separator between them. InitializeForm initializes the child first and
 * hands it the form's main button bar. It then makes the child the primary user control,
 * initializes the parent, and links the two for DepositDto records. Any step that returns an error
 * result ends the sequence and that result is returned unchanged, so the title and the open log
 * entry are then skipped.
 */
namespace prironor.Client.Common.Views.Frame
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using System.Windows.Forms;
    using prironor.Shared.Base;
    using prironor.Shared.DTOs.General;
    using prironor.Shared.DTOs.ViewData;
    using prironor.Shared.Interfaces.Exceptions;
    using prironor.Shared.Results;
    using prironor.Shared.Services;

    /// <summary>
    /// MEF exports the form under the contract name "DepositView" as a Form; NonShared gives each
    /// import its own new instance.
    /// </summary>
    [Export("DepositView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class DepositView : ViewListMaintBase
    {
        public DepositView()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so the controls it works on already exist.
            ControlModService.SetResizableDialogView(this);
        }

        protected override IResult InitializeForm( 
            object sender,
            EventArgs eventArgs,
            ViewDataDto viewDataParm )
        {
            // The child receives MainButtonBar inside an object array, before it is named the
            // primary user control.
            IResult result = ucChild.Initialize(new object[] {MainButtonBar});

            if ( result.IsError )
            {
                return result;
            }

            SetPrimaryUserControl(ucChild);

            result = ucParent.Initialize();

            if ( result.IsError )
            {
                return result;
            }

            result = ListMaintHelper.LinkParentAndChild<DepositDto>(
                ucParent,
                ucChild,
                true);

            if ( result.IsError )
            {
                return result;
            }

            // The title is read only after the parent is initialized and linked; until then the
            // designer value is the placeholder "(Set in Parent UC)".
            Text = ucParent.WindowTitle;
            LogOpenCloseEvent(prironor.Enum.EventLogArea.Deposits, Text);

            return new Ok();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check skips it;
            // base.Dispose runs in every case.
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            mtTableLayoutPanel1 = new prironor.Shared.CustomControls.MtTableLayoutPanel();
            mtSeparatorHorz1 = new prironor.Shared.CustomControls.MtSeparatorHorz();
            ucParent = new prironor.Client.Common.UserControls.Frame.DepositsParentUserControl();
            ucChild = new prironor.Client.Common.UserControls.Frame.DepositsChildUserControl();
            mtTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // MainButtonBar
            // 
            MainButtonBar.Location = new System.Drawing.Point(550, 537);
            // 
            // mtTableLayoutPanel1
            // 
            mtTableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            mtTableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(230, 239, 255);
            mtTableLayoutPanel1.ColumnCount = 1;
            mtTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            mtTableLayoutPanel1.Controls.Add(mtSeparatorHorz1, 0, 1);
            mtTableLayoutPanel1.Controls.Add(ucParent, 0, 0);
            mtTableLayoutPanel1.Controls.Add(ucChild, 0, 2);
            mtTableLayoutPanel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            mtTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            mtTableLayoutPanel1.Name = "mtTableLayoutPanel1";
            mtTableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            mtTableLayoutPanel1.RowCount = 3;
            mtTableLayoutPanel1.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            mtTableLayoutPanel1.RowStyles.Add(new RowStyle());
            mtTableLayoutPanel1.RowStyles.Add(new RowStyle());
            mtTableLayoutPanel1.Size = new System.Drawing.Size(786, 522);
            mtTableLayoutPanel1.TabIndex = 1;
            // 
            // mtSeparatorHorz1
            // 
            mtSeparatorHorz1.BackColor = System.Drawing.Color.Transparent;
            mtSeparatorHorz1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            mtSeparatorHorz1.CausesValidation = false;
            mtSeparatorHorz1.Dock = System.Windows.Forms.DockStyle.Top;
            mtSeparatorHorz1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            mtSeparatorHorz1.Location = new System.Drawing.Point(5, 172);
            mtSeparatorHorz1.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            mtSeparatorHorz1.Name = "mtSeparatorHorz1";
            mtSeparatorHorz1.Size = new System.Drawing.Size(776, 2);
            mtSeparatorHorz1.TabIndex = 0;
            mtSeparatorHorz1.Text = "mtSeparatorHorz1";
            // 
            // ucParent
            // 
            ucParent.Dock = System.Windows.Forms.DockStyle.Fill;
            ucParent.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ucParent.Location = new System.Drawing.Point(8, 8);
            ucParent.Name = "ucParent";
            ucParent.Size = new System.Drawing.Size(770, 156);
            ucParent.TabIndex = 1;
            ucParent.WindowTitle = "(Set in Parent UC)";
            // 
            // ucChild
            // 
            ucChild.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            ucChild.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ucChild.Location = new System.Drawing.Point(8, 182);
            ucChild.Name = "ucChild";
            ucChild.Size = new System.Drawing.Size(770, 332);
            ucChild.TabIndex = 2;
            // 
            // DepositView
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(792, 571);
            Controls.Add(mtTableLayoutPanel1);
            MinimumSize = new System.Drawing.Size(611, 601);
            Name = "DepositView";
            Text = "DepositView";
            Controls.SetChildIndex(MainButtonBar, 0);
            Controls.SetChildIndex(mtTableLayoutPanel1, 0);
            mtTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private prironor.Shared.CustomControls.MtTableLayoutPanel mtTableLayoutPanel1;
        private prironor.Shared.CustomControls.MtSeparatorHorz mtSeparatorHorz1;
        /// <summary>
        /// Fills row 0, whose 100 percent row style gives it whatever height the separator and
        /// child rows leave over.
        /// </summary>
        private prironor.Client.Common.UserControls.Frame.DepositsParentUserControl ucParent;
        private prironor.Client.Common.UserControls.Frame.DepositsChildUserControl ucChild;
    }
}
