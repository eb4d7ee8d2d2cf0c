using System.ComponentModel.Composition;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Members;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.UserControls;
using prironor.Mvvm.Messenging;

namespace prironor.Client.Members.UserControls
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class MemberTabGroupRelUserControl : WorkspaceTabUserControl
    {
        #region Public functions

        /// <summary>
        /// Each tab instance is created fresh through MEF (NonShared), so every editor gets its own
        /// parent/child controls.
        /// </summary>
        public MemberTabGroupRelUserControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the shared form color replaces the designer's
            // SystemColors.Control panel color.
            mtTableLayoutPanel2.BackColor = CommonColors.FormBkgColor;
            BackColor = CommonColors.FormBkgColor;
        }
        #endregion Public functions

        #region Protected functions

        protected override IResult InitializeStart(object[] args)
        {
            // args must be exactly the data container, then the save/close control, in that order.
            // Anything else returns an error before any state is set.
            if (!CheckArgs(args, new[] { typeof(IWorkspaceDataContainer), typeof(SaveCloseUserControl) }))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            CurrentDataContainer = (IWorkspaceDataContainer)args[0];
            SaveCloseButtons = (SaveCloseUserControl)args[1];

            // Hard to account for mode shifts from
            // A. / Add => Modify, or
            // B. / Selecting from list or Modify => Add
            // So best approach is to fault if the current workspace hasn't been saved to the database.
            if (CurrentDataContainer.WorkspaceRecordId == 0)
            {
                // Only the notice tells the user why. The empty Cancel text adds nothing, and the
                // child lists are never initialized or linked.
                Messenger.Default.Send(new NotificationSaveParentFirstMessage());
                return new Cancel("");
            }

            // Set up the Parent and Child controls to watch and consume each other's internal events.
            SetParentChildControls(ucParent, ucChild);

            // Only the child receives the save/close buttons. Each step below stops at the first
            // error, leaving later steps undone.
            var result = ucChild.Initialize(new object[] { CurrentDataContainer, SaveCloseButtons });
            if (result.IsError)
                return result;

            result = ucParent.Initialize(new object[] { CurrentDataContainer });
            if (result.IsError)
                return result;

            // The type argument must match the group memberships the parent list shows.
            result = ListMaintHelper.LinkParentAndChild<MemberGroupRelDto>(ucParent, ucChild, true);

            if (result.IsError)
                return result;

            return new Ok();
        }

        #endregion Protected functions
    }
}
