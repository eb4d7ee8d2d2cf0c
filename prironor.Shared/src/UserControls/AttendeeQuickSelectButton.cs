/*
 * Opens the attendee quick-search dialog on click and hands the chosen record or records to a
 * callback. SetTargetForSingle or SetTargetForMultiple stores the callback, the selection mode and
 * the view key. The click handler then resolves the view service and passes the dialog a
 * ViewDataQuickSelectDto carrying that mode. On OK it reads Result or ResultList back from the
 * same DTO. Calling both setters leaves the mode of the later call in force, so only one callback
 * is ever used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Mef;
using prironor.Resources;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Services;

namespace prironor.Shared.UserControls
{
    [ToolboxItem(true)]
    public partial class AttendeeQuickSelectButton : MtImageButtonField
    {
        private IViewService _viewSvc;
        private Action<IQuickSearchResultDto> _resultAction;
        private Action<List<IQuickSearchResultDto>> _resultListAction;
        private string _viewExportKey;
        /// <summary>
        /// Decides both the mode the dialog receives and which callback gets the result; it keeps
        /// its default value until a setter runs.
        /// </summary>
        private QuickSelectTypeEnum _quickSelectType;

        public AttendeeQuickSelectButton()
        {
            InitializeComponent();
            ClickSecure += OnClickSecure;
        }

        public void SetTargetForSingle(Action<IQuickSearchResultDto> resultAction, string toolTip = "Choose an existing member or friend/family record attendee.")
        {
            Image = Images.MenuSearchList20;
            _resultAction = resultAction;
            _quickSelectType = QuickSelectTypeEnum.SingleAttendee;
            ToolTipText = toolTip;
            _viewExportKey = "QuickSearchAttendeeView";
        }

        /// <summary>
        /// Both setters use the same view key and differ only in mode and in which callback field
        /// they fill.
        /// </summary>
        public void SetTargetForMultiple(Action<List<IQuickSearchResultDto>> resultAction, string toolTip = "Choose one or more existing members or friend/family record attendees.")
        {
            Image = Images.MenuSearchList20;
            _resultListAction = resultAction;
            _quickSelectType = QuickSelectTypeEnum.MultipleAttendee;
            ToolTipText = toolTip;
            _viewExportKey = "QuickSearchAttendeeView";
        }

        private void OnClickSecure(object sender, EventArgs e)
        {
            // The view service is resolved through MefService on the first click only and cached
            // in _viewSvc for later clicks.
            if (_viewSvc == null)
            {
                _viewSvc = MefService.GetExportedValue<IViewService>();
            }
            // The DTO is both input and output: the dialog gets the mode from it, and the results
            // are read back from this same instance after it closes.
            var viewData = new ViewDataQuickSelectDto(_quickSelectType);
            var result = _viewSvc.OpenDialogWithParm(_viewExportKey, viewData, FindForm());
            // Cancel or any other non-OK result ends the click without checking or calling a
            // callback.
            if (result == DialogResult.OK)
            {
                switch (_quickSelectType)
                {
                    case QuickSelectTypeEnum.SingleAttendee:
                        // A missing callback is only detected after the user has confirmed a
                        // choice in the dialog, and it throws instead of silently dropping that
                        // choice.
                        if (_resultAction == null)
                        {
                            throw new ApplicationException($"{Name} target result action is not set. Call SetTargetForSingle before using.");
                        }
                        _resultAction?.Invoke(viewData.Result);
                        break;
                    case QuickSelectTypeEnum.MultipleAttendee:
                        if (_resultListAction == null)
                        {
                            throw new ApplicationException($"{Name} target result list action is not set. Call SetTargetForMultiple before using.");
                        }
                        _resultListAction?.Invoke(viewData.ResultList);
                        break;
                }
            }
        }
    }
}
