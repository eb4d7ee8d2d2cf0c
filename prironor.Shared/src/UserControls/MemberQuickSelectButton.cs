/*
 * Opens the member quick-search dialog on click and passes the single chosen member to a callback.
 * SetTargetForSingle sets that callback and also the image, tooltip and view key. The click
 * handler resolves the view service lazily and gives the dialog a ViewDataQuickSelectDto in
 * SingleMember mode. It reads Result back from that DTO only when the dialog returns OK.
 */
using System;
using System.ComponentModel;
using prironor.Enum;
using prironor.Mef;
using prironor.Resources;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Services;
using System.Windows.Forms;

namespace prironor.Shared.UserControls
{
    [ToolboxItem(true)]
    public partial class MemberQuickSelectButton : MtImageButtonField
    {
        private IViewService _viewSvc;
        private Action<IQuickSearchResultDto> _resultAction;
        private string _viewExportKey;

        public MemberQuickSelectButton()
        {
            InitializeComponent();
            ClickSecure += OnClickSecure;
        }

        public void SetTargetForSingle(Action<IQuickSearchResultDto> resultAction, string toolTip = "Choose an existing member.")
        {
            Image = Images.MenuSearchList20;
            _resultAction = resultAction;
            ToolTipText = toolTip;
            _viewExportKey = "QuickSearchMemberView";
        }

        private void OnClickSecure(object sender, EventArgs e)
        {
            // Resolved through MefService on the first click, then kept in _viewSvc for later
            // clicks.
            if (_viewSvc == null)
            {
                _viewSvc = MefService.GetExportedValue<IViewService>();
            }
            // The mode is always SingleMember here, unlike the attendee button, which picks single
            // or multiple during setup.
            var viewData = new ViewDataQuickSelectDto(QuickSelectTypeEnum.SingleMember);
            var result = _viewSvc.OpenDialogWithParm(_viewExportKey, viewData, FindForm());
            if (result == DialogResult.OK)
            {
                // After a non-OK result nothing is checked or called; a missing callback throws
                // only after the user confirms a choice.
                if (_resultAction == null)
                {
                    throw new ApplicationException($"{Name} target result action is not set. Call SetTargetForSingle before using.");
                }
                _resultAction?.Invoke(viewData.Result);
            }
        }
    }
}
