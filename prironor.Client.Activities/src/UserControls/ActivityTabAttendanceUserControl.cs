/*
 * Hosts a tab that stacks an attendance parent list above its child control in a one-column table
 * layout, with a separator between them. InitializeStart checks and stores the workspace data
 * container and save/close buttons, then refuses to open until the workspace record has been
 * saved. Once a record id exists, it initializes the child, then the parent, and links them
 * through the list-maintenance helper over ActivityAttendanceDto.
 */
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.UserControls;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;


namespace prironor.Client.Activities.UserControls
{
    /// <summary>
    /// NonShared makes MEF create a new instance for each import instead of sharing one.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ActivityTabAttendanceUserControl : WorkspaceTabUserControl
    {
        private IContainer components;
        public prironor.Shared.CustomControls.MtTableLayoutPanel mtTableLayoutPanel2;
        private prironor.Shared.CustomControls.MtSeparatorHorz mtSeparatorHorz1;
        private ActivityAttendanceParentUserControl ucParent;
        private ActivityAttendanceChildUserControl ucChild;

        public ActivityTabAttendanceUserControl()
        {
            InitializeComponent();

            // Replaces the Transparent back color set in InitializeComponent with the form
            // background color.
            mtTableLayoutPanel2.BackColor = CommonColors.FormBkgColor;
            BackColor = CommonColors.FormBkgColor;
        }

        /// <summary>
        /// Expects args[0] as IWorkspaceDataContainer and args[1] as SaveCloseUserControl, and
        /// returns the first error result it meets, leaving later steps undone.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            // Check argument
            if (!base.CheckArgs(args, new[] { typeof(IWorkspaceDataContainer), typeof(SaveCloseUserControl) }))
                return new AppErrorInvalidArg(base.GetType().Name, "Invalid parameter.");

            // Store to our internal vars
            CurrentDataContainer = (IWorkspaceDataContainer)args[0];
            this.SaveCloseButtons = (SaveCloseUserControl)args[1];

            // If no record, close tab (as we don't know memberID)
            if (this.CurrentDataContainer.WorkspaceRecordId == 0)
            {
                // Returns Cancel rather than an error, after a notification asks the user to save
                // the parent first.
                Messenger.Default.Send(new NotificationSaveParentFirstMessage());
                return new Cancel("");
            }

            // Initialize our user controls
            base.SetParentChildControls(ucParent, ucChild);

            // Initialize our user controls
            IResult r = ucChild.Initialize(this.CurrentDataContainer, this.SaveCloseButtons);
            if (r.IsError) return r;

            r = ucParent.Initialize(this.CurrentDataContainer);
            if (r.IsError) return r;

            // Automatically populate child when parent selected - setting AutoLinked property 
            r = base.ListMaintHelper.LinkParentAndChild<ActivityAttendanceDto>(this.ucParent, this.ucChild, true);
            if (r.IsError) return r;
            // End initialization

            return new Ok();

        }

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

        private void InitializeComponent()
        {
            mtTableLayoutPanel2 = new prironor.Shared.CustomControls.MtTableLayoutPanel();
            mtSeparatorHorz1 = new prironor.Shared.CustomControls.MtSeparatorHorz();
            ucChild = new ActivityAttendanceChildUserControl();
            ucParent = new ActivityAttendanceParentUserControl();
            mtTableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // mtTableLayoutPanel2
            // 
            mtTableLayoutPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            mtTableLayoutPanel2.BackColor = Color.Transparent;
            mtTableLayoutPanel2.ColumnCount = 1;
            mtTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            mtTableLayoutPanel2.Controls.Add(mtSeparatorHorz1, 0, 1);
            mtTableLayoutPanel2.Controls.Add(ucChild, 0, 2);
            mtTableLayoutPanel2.Controls.Add(ucParent, 0, 0);
            mtTableLayoutPanel2.Font = new Font("Segoe UI", 8.25F);
            mtTableLayoutPanel2.Location = new Point(3, 3);
            mtTableLayoutPanel2.Name = "mtTableLayoutPanel2";
            mtTableLayoutPanel2.Padding = new Padding(5);
            mtTableLayoutPanel2.RowCount = 3;
            mtTableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            mtTableLayoutPanel2.RowStyles.Add(new RowStyle());
            mtTableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            mtTableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            mtTableLayoutPanel2.Size = new Size(788, 530);
            mtTableLayoutPanel2.TabIndex = 1;
            // 
            // mtSeparatorHorz1
            // 
            mtSeparatorHorz1.BackColor = Color.Transparent;
            mtSeparatorHorz1.BorderStyle = BorderStyle.Fixed3D;
            mtSeparatorHorz1.CausesValidation = false;
            mtSeparatorHorz1.Dock = DockStyle.Top;
            mtSeparatorHorz1.Location = new Point(5, 264);
            mtSeparatorHorz1.Margin = new Padding(0, 5, 0, 5);
            mtSeparatorHorz1.Name = "mtSeparatorHorz1";
            mtSeparatorHorz1.Size = new Size(778, 2);
            mtSeparatorHorz1.TabIndex = 0;
            mtSeparatorHorz1.Text = "mtSeparatorHorz1";
            // 
            // ucChild
            // 
            ucChild.Dock = DockStyle.Fill;
            ucChild.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ucChild.Location = new Point(8, 274);
            ucChild.Name = "ucChild";
            ucChild.Size = new Size(772, 248);
            ucChild.TabIndex = 1;
            // 
            // ucParent
            // 
            ucParent.Dock = DockStyle.Fill;
            ucParent.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ucParent.Location = new Point(8, 8);
            ucParent.Name = "ucParent";
            ucParent.Size = new Size(772, 248);
            ucParent.TabIndex = 2;
            ucParent.WindowTitle = "(Set in Parent UC)";
            // 
            // ActivityTabAttendanceUserControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(mtTableLayoutPanel2);
            Name = "MemberTabDuesUserControl";
            Size = new Size(794, 536);
            mtTableLayoutPanel2.ResumeLayout(false);
            ResumeLayout(false);

        }

    }
}
