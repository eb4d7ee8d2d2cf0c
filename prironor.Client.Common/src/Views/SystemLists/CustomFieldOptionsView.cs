/*
 * Builds the option editor for a custom field, with a parent list control above a separator and a
 * child detail control below. Both controls are initialized from the same
 * ViewDataCustomFieldOptionsMaintDto. InitializeForm rejects any other view data, initializes the
 * child and then the parent, and links them on CustomFieldOptionListDto rows. Only when every step
 * succeeds does it take the title from the parent and log the open event in the List area.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.UserControls.SystemLists;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.SystemLists
{
    /// <summary>
    /// This form is exported under "CustomFieldOptionsView" with a new instance per import: the
    /// drop-down options of the custom field definition being edited (ViewDataCustomFieldOptionsMaintDto),
    /// the list above and the selected option below. The options are edited in the list the
    /// definition screen passed in; the definition's own save stores them.
    /// </summary>
    [Export("CustomFieldOptionsView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CustomFieldOptionsView : ViewListMaintBase
    {
        public CustomFieldOptionsView()
        {
            InitializeComponent();
            // This must follow InitializeComponent, which creates mtTableLayoutPanel1, because the
            // field is null before that call.
            mtTableLayoutPanel1.BackColor = CommonColors.FormBkgColor;
            ControlModService.SetResizableDialogView(this);
        }

        /// <summary>
        /// The child is initialized first with the button bar and made primary, then the parent,
        /// and only then are the two linked; the first error is returned and the rest skipped.
        /// </summary>
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // A null or wrongly typed argument stops here, before any control is touched, and the
            // error names this form's runtime type.
            if (!(viewDataParm is ViewDataCustomFieldOptionsMaintDto viewData))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            // The child gets both the button bar and the view data, while the parent below gets
            // only the view data.
            var result = ucChild.Initialize(MainButtonBar, viewData);
            if (result.IsError) return result;

            SetPrimaryUserControl(ucChild);

            result = ucParent.Initialize(viewData);
            // A parent failure returns with the child already initialized and primary but not yet
            // linked.
            if (result.IsError) return result;

            result = ListMaintHelper.LinkParentAndChild<CustomFieldOptionListDto>(ucParent, ucChild, true);
            if (result.IsError) return result;

            // The title comes from the parent control, so it must run after ucParent.Initialize.
            Text = ucParent.WindowTitle;
            // The open event is logged under the List area, using the title the parent just
            // supplied.
            LogOpenCloseEvent(EventLogArea.List, Text);

            return new Ok();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This field starts as null and InitializeComponent leaves it unassigned, so Dispose skips
        /// disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            ucParent = new CustomFieldOptionParentUserControl();
            mtSeparatorHorz1 = new prironor.Shared.CustomControls.MtSeparatorHorz();
            ucChild = new CustomFieldOptionChildUserControl();
            mtTableLayoutPanel1 = new prironor.Shared.CustomControls.MtTableLayoutPanel();
            mtTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // MainButtonBar
            // 
            MainButtonBar.Location = new System.Drawing.Point(92, 318);
            // 
            // ucParent
            // 
            ucParent.Dock = DockStyle.Fill;
            ucParent.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            ucParent.Location = new System.Drawing.Point(8, 8);
            ucParent.Name = "ucParent";
            ucParent.Size = new System.Drawing.Size(306, 194);
            ucParent.TabIndex = 3;
            ucParent.WindowTitle = "(Set in Parent UC)";
            // 
            // mtSeparatorHorz1
            // 
            mtSeparatorHorz1.BackColor = System.Drawing.Color.Transparent;
            mtSeparatorHorz1.BorderStyle = BorderStyle.Fixed3D;
            mtSeparatorHorz1.CausesValidation = false;
            mtSeparatorHorz1.Dock = DockStyle.Top;
            mtSeparatorHorz1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            mtSeparatorHorz1.Location = new System.Drawing.Point(5, 210);
            mtSeparatorHorz1.Margin = new Padding(0, 5, 0, 5);
            mtSeparatorHorz1.Name = "mtSeparatorHorz1";
            mtSeparatorHorz1.Size = new System.Drawing.Size(312, 3);
            mtSeparatorHorz1.TabIndex = 5;
            // 
            // ucChild
            // 
            ucChild.Dock = DockStyle.Fill;
            ucChild.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            ucChild.Location = new System.Drawing.Point(8, 221);
            ucChild.Name = "ucChild";
            ucChild.Size = new System.Drawing.Size(306, 87);
            ucChild.TabIndex = 4;
            // 
            // mtTableLayoutPanel1
            // 
            mtTableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            mtTableLayoutPanel1.ColumnCount = 1;
            mtTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            mtTableLayoutPanel1.Controls.Add(ucParent, 0, 0);
            mtTableLayoutPanel1.Controls.Add(mtSeparatorHorz1, 0, 1);
            mtTableLayoutPanel1.Controls.Add(ucChild, 0, 2);
            mtTableLayoutPanel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            mtTableLayoutPanel1.Location = new System.Drawing.Point(0, 3);
            mtTableLayoutPanel1.Name = "mtTableLayoutPanel1";
            mtTableLayoutPanel1.Padding = new Padding(5);
            mtTableLayoutPanel1.RowCount = 3;
            mtTableLayoutPanel1.RowStyles.Add(new RowStyle());
            mtTableLayoutPanel1.RowStyles.Add(new RowStyle());
            mtTableLayoutPanel1.RowStyles.Add(new RowStyle());
            mtTableLayoutPanel1.Size = new System.Drawing.Size(322, 310);
            mtTableLayoutPanel1.TabIndex = 6;
            // 
            // CustomFieldOptionsView
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(322, 350);
            Controls.Add(mtTableLayoutPanel1);
            MinimumSize = new System.Drawing.Size(330, 380);
            Name = "CustomFieldOptionsView";
            Text = "CustomFieldOptionsView";
            Controls.SetChildIndex(MainButtonBar, 0);
            Controls.SetChildIndex(mtTableLayoutPanel1, 0);
            mtTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// The parent control supplies WindowTitle; the designer's placeholder stays in place until
        /// the parent is initialized.
        /// </summary>
        private CustomFieldOptionParentUserControl ucParent;
        private prironor.Shared.CustomControls.MtSeparatorHorz mtSeparatorHorz1;
        /// <summary>
        /// The child control, which is docked to fill row 2 of the table, receives MainButtonBar
        /// and the view data.
        /// </summary>
        private CustomFieldOptionChildUserControl ucChild;
        private prironor.Shared.CustomControls.MtTableLayoutPanel mtTableLayoutPanel1;

        #endregion
    }
}
