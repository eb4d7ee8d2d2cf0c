/*
 * Builds a tab that stacks the postings list control above the editor control in two equal rows.
 * InitializeStart expects a workspace data container and save/close buttons, stops for an activity
 * with record id 0, and then initializes the child and the parent. If both succeed, it links them
 * over ActivityPostingDto.
 */
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Common.UserControls.Activity;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Activities;
using prironor.Enum;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.UserControls;

namespace prironor.Client.Activities.UserControls
{
    /// <summary>
    /// The Income &amp; Expense tab of an activity, as its attendance tab is built: the postings of
    /// the activity and its attendees above, the posting editor below.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ActivityTabPostingsUserControl : WorkspaceTabUserControl
    {
        private readonly MtTableLayoutPanel pnlLayout;
        private readonly ActivityPostingsParentUserControl ucParent;
        private readonly ActivityAttendancePostingsChildUserControl ucChild;

        public ActivityTabPostingsUserControl()
        {
            pnlLayout = new MtTableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 2, Padding = new Padding(5), Name = "pnlLayout" };
            ucParent = new ActivityPostingsParentUserControl { Dock = DockStyle.Fill, Name = "ucParent" };
            ucChild = new ActivityAttendancePostingsChildUserControl { Dock = DockStyle.Fill, Name = "ucChild" };
            pnlLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            // Two 50% rows split the height equally: at the default 536 height with 5 px padding
            // on each side, each row gets (536 - 10) / 2 = 263 px.
            pnlLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            pnlLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            pnlLayout.Controls.Add(ucParent, 0, 0);
            pnlLayout.Controls.Add(ucChild, 0, 1);
            pnlLayout.BackColor = CommonColors.FormBkgColor;
            Controls.Add(pnlLayout);
            Name = "ActivityTabPostingsUserControl";
            Size = new Size(794, 536);
        }

        protected override IResult InitializeStart(object[] args)
        {
            // Both arguments are cast by position below, so args[0] must be the data container and
            // args[1] the save/close control.
            if (!CheckArgs(args, typeof(IWorkspaceDataContainer), typeof(SaveCloseUserControl)))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            CurrentDataContainer = (IWorkspaceDataContainer)args[0];
            SaveCloseButtons = (SaveCloseUserControl)args[1];

            // An activity not saved yet has no postings to list.
            if (CurrentDataContainer.WorkspaceRecordId == 0)
            {
                Messenger.Default.Send(new NotificationSaveParentFirstMessage());
                // Returns a Cancel result rather than an error, so neither control is initialized
                // or linked.
                return new Cancel("");
            }

            // Pairs the two controls before either is initialized.
            SetParentChildControls(ucParent, ucChild);

            // The child takes the save/close buttons and the parent takes the data container; each
            // returns at its first error result.
            var result = ucChild.Initialize(SaveCloseButtons);
            if (result.IsError) return result;

            result = ucParent.Initialize(CurrentDataContainer);
            if (result.IsError) return result;

            // The link's result becomes the tab's initialization result.
            return ListMaintHelper.LinkParentAndChild<ActivityPostingDto>(ucParent, ucChild, true);
        }
    }
}
