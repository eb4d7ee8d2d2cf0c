/*
 * Hosts the random-member chooser user control in a resizable popup dialog. MEF exports it under
 * its class name and creates a new instance for each import. InitializeForm accepts only view data
 * that carries a Dictionary<int, int> and passes it to the control. Only after the control
 * succeeds does it register the control, set the title and log the open.
 */
using prironor.Client.Members.UserControls;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace prironor.Client.Members.Views
{
    [Export("ChooseRandomMembersView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ChooseRandomMembersView : ViewDialogBase
    {
        public ChooseRandomMembersView()
        {
            InitializeComponent();
            ControlModService.SetResizableDialogView(this);
        }

        protected override IResult InitializeForm(object sender, System.EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // Any other view data type, including null, fails the pattern match and ends setup
            // with an invalid-argument error.
            if (!(viewDataParm is ViewDataTDto<Dictionary<int, int>> viewData))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            SetOkCancelMode(OkCancelMode.PopupDialog);
            var result = ucMain.Initialize(viewData);
            // The control's error is returned unchanged, so the form gets no primary control,
            // title or log entry.
            if (result.IsError)
            {
                return result;
            }

            SetPrimaryUserControl(ucMain);

            Text = MenuTextEnum.MemberChooseRandom.OneLineText;
            LogOpenCloseEvent(EventLogArea.Member, Text);

            return result;
        }
    }
}
