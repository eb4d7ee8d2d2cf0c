/*
 * Image button that opens the "EmailView" dialog addressed to recipients supplied by a caller.
 * SetTargets stores a recipient-list function and a workspace type, sets the icon, tooltip and
 * security keyword, and hides the button outside the professional version. A click checks both
 * targets, calls the function, resolves the view service lazily and passes the list and workspace
 * type in a DTO. The dialog result is not read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using prironor.Enum;
using prironor.Mef;
using prironor.Resources;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Services;

namespace prironor.Shared.UserControls
{
    [ToolboxItem(true)]
    public partial class SendEmailButton : MtImageButtonField
    {
        private IViewService _viewSvc;
        /// <summary>
        /// Called on each click rather than when SetTargets runs, so the recipients reflect the
        /// record as it is at click time.
        /// </summary>
        private Func<IEnumerable<EmailRecipientDto>> _getAddressListFunc;
        private WorkspaceTypeEnum _workspaceType;


        public SendEmailButton()
        {
            InitializeComponent();
            ClickSecure += OnClickSecure;
            _workspaceType = WorkspaceTypeEnum.Undefined;
        }

        public void SetTargets(Func<IEnumerable<EmailRecipientDto>> addressListMethod, WorkspaceTypeEnum workspaceType)
        {
            _getAddressListFunc = addressListMethod;
            _workspaceType = workspaceType;
            Image = Images.MenuEmailSend20;
            ToolTipText = @"Address a new email to this record.";
            SecurityKeyword = SecurityKey.EmailSendMail;

            if (!ApplicationService.IsProfessionalVersion)
            {
                Visible = false;
            }
        }

        private void OnClickSecure(object sender, EventArgs e)
        {
            // Undefined is the constructor's marker for "SetTargets not called yet".
            if (_workspaceType == WorkspaceTypeEnum.Undefined)
            {
                throw new ApplicationException($"{Name} Workspace Type is not set. Call SetTargets before using.");
            }

            if (_getAddressListFunc == null)
            {
                throw new ApplicationException($"{Name} getAddressList function is not set. Call SetTargets before using.");
            }

            // Runs before the view service is resolved, so an exception from the function stops
            // the click before any dialog opens.
            var recipientList = _getAddressListFunc.Invoke();

            if (_viewSvc == null)
            {
                _viewSvc = MefService.GetExportedValue<IViewService>();
            }

            var dto = new ViewDataTDto<IEnumerable<EmailRecipientDto>>(recipientList, _workspaceType);
            _viewSvc.OpenDialogWithParm("EmailView", dto , FindForm());
        }
    }
}
