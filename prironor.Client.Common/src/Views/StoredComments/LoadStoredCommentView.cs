/*
 * Popup dialog for choosing a stored comment, exported to MEF under a string contract with a new
 * instance per request. InitializeForm takes string view data and passes it, with the shared
 * button bar, to the embedded user control. Setup stops at the first error, so the Use label,
 * popup mode, title and open log entry are applied only after the control initializes.
 */
using System;
using System.ComponentModel.Composition;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.Views.StoredComments
{
    [Export("LoadStoredCommentView", typeof(System.Windows.Forms.Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class LoadStoredCommentView : ViewDialogBase
    {

        private ViewDataTDto<string> _viewData;

        public LoadStoredCommentView()
        {
            InitializeComponent();
            Shared.Services.ControlModService.SetResizableDialogView(this);
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // Null or any view data other than ViewDataTDto<string> returns an invalid-argument
            // error before any state is stored.
            if (!(viewDataParm is ViewDataTDto<string> viewData))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _viewData = viewData;

            var result = ucLoadStoredComment.Initialize(_viewData, MainButtonBar);
            if (result.IsError)
            {
                return result;
            }

            MainButtonBar.SaveButton.Text = "Use";
            SetPrimaryUserControl(ucLoadStoredComment);
            SetOkCancelMode(OkCancelMode.PopupDialog);
            Text = "Choose Stored Comment";
            LogOpenCloseEvent(EventLogArea.Document, Text);
            return new Ok();
        }

    }
}
