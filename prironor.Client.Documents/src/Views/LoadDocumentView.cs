/*
 * Dialog for choosing a document. InitializeForm requires view data typed as
 * ViewDataTDto<DocumentDto>, hands it together with the button bar and delete button to ucMain,
 * relabels Save as "Use" and runs in popup OK/Cancel mode.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Documents;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;

namespace prironor.Client.Documents.Views
{
	[Export("LoadDocumentView", typeof(Form))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public partial class LoadDocumentView : ViewDialogBase
	{
		#region Private fields

		private ViewDataTDto<DocumentDto> _viewData;

		#endregion

		public LoadDocumentView()
		{
			InitializeComponent();

			// Runs in the constructor, before InitializeForm.
			ControlModService.SetResizableDialogView(this);
		}

		#region Override methods

		protected override IResult InitializeForm(Object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
		{
			var viewData = viewDataParm as ViewDataTDto<DocumentDto>;
			// A null or differently typed argument ends setup with an invalid-argument error.
			if (viewData == null)
				return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

			_viewData = viewData;

			// An error here stops setup before the Save label, primary control or dialog mode
			// change.
			var result = ucMain.Initialize(_viewData, MainButtonBar, btnDelete);
			if (result.IsError)
				return result;

			MainButtonBar.SaveButton.Text = "Use";
			SetPrimaryUserControl(ucMain);
			SetOkCancelMode(OkCancelMode.PopupDialog);

			Text = "Choose Document";
			LogOpenCloseEvent(EventLogArea.Documents, Text);

			return new Ok();
		}

		#endregion
	}
}
