/*
 * Shows the potential-duplicate user control in a resizable dialog, exported through MEF with a
 * new instance per import. Unlike its sibling views, it does no type check of its own. The raw
 * view data goes straight to the control, and the form is set up only if that succeeds.
 */
using System;
using prironor.Client.Members.UserControls;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace prironor.Client.Members.Views
{
    [Export("DuplicateMembersView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class DuplicateMembersView : ViewDialogBase
    {
        public DuplicateMembersView()
        {
            InitializeComponent();
            ControlModService.SetResizableDialogView(this);
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            var result = ucMain.Initialize(viewDataParm);
            if (result.IsError)
            {
                return result;
            }

            // The OK/Cancel mode is set only after the control succeeds, which is the reverse
            // order of the other views.
            SetOkCancelMode(OkCancelMode.None);
            SetPrimaryUserControl(ucMain);

            Text = "Potential Duplicate";

            // With OK/Cancel mode None, the save button is explicitly enabled and relabelled OK,
            // and the cancel text is changed through the bar.
            MainButtonBar.SaveButton.Enabled = true;
            MainButtonBar.SaveButton.Text = "OK";
            MainButtonBar.SetListMaintCancelText(true);

            LogOpenCloseEvent(EventLogArea.MemberPrimary, Text);

            return result;
        }
    }
}
