/*
 * Image button that opens the "SentMailListView" dialog for one record, identified by a workspace
 * type and a record id. SetTarget stores both, sets the icon and tooltip, and hides the button
 * outside the professional version. A click checks the targets, resolves the view service lazily
 * and passes them in a sent-mail DTO. The dialog result is not read.
 */
using System;
using System.ComponentModel;
using prironor.Enum;
using prironor.Mef;
using prironor.Resources;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Services;

namespace prironor.Shared.UserControls
{
    [ToolboxItem(true)]
    public partial class OpenSentMailButton : MtImageButtonField
    {
        private WorkspaceTypeEnum _targetWorkspaceType;
        private int _targetRecordId;
        private IViewService _viewSvc;

        public OpenSentMailButton()
        {
            InitializeComponent();
            ClickSecure += OnClickSecure;
        }

        public void SetTarget(WorkspaceTypeEnum workspaceType, int recordId)
        {
            _targetRecordId = recordId;
            _targetWorkspaceType = workspaceType;
            Image = Images.MenuEmailSent20;
            ToolTipText = @"View email already sent to this record.";

            if (!ApplicationService.IsProfessionalVersion)
            {
                Visible = false;
            }
        }

        private void OnClickSecure(object sender, EventArgs e)
        {
            // Record id 0 and the Undefined workspace type are the field defaults, so either one
            // means SetTarget was not called or was given an unusable target.
            if (_targetRecordId == 0 || _targetWorkspaceType == WorkspaceTypeEnum.Undefined)
            {
                throw new ApplicationException($"{Name} targets are not set. Call SetTarget before using.");
            }

            if (_viewSvc == null)
            {
                _viewSvc = MefService.GetExportedValue<IViewService>();
            }

            var dto = new ViewDataSentMailDto(_targetWorkspaceType, _targetRecordId);
            _viewSvc.OpenDialogWithParm("SentMailListView", dto, FindForm());
        }
    }
}
