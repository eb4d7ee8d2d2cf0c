/*
 * Hosts the document workspace as two tabs: a document editor (ucMain) and a record list
 * (ucRecordList). Messenger handlers registered in the constructor track whether a document is
 * open and keep the record-list tab caption and the form title current. InitializeForm checks the
 * security key, initializes the editor and only then hooks the tab-changing handler. Entering the
 * record-list tab is refused until a document is open, and otherwise (re)initializes the record
 * list from the editor's active document.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.Services;
using prironor.Client.Documents.UserControls;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Services;
using prironor.Mef;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Mvvm.Messenging;
using prironor.Shared.Messages;

namespace prironor.Client.Documents.Views
{
	[Export("DocumentsView", typeof(Form))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public partial class DocumentsView : WorkspaceViewBase
	{
		#region Private fields

		private IExceptionService _exceptionSvc;
		/// <summary>
		/// Set only from DocumentCurrentChangedMessage; gates entry to the record-list tab.
		/// </summary>
		private bool _isDocumentOpen;

		#endregion

		public DocumentsView()
		{
			InitializeComponent();

			// Registered in the constructor, so both handlers exist before InitializeForm runs.
			Messenger.Default.Register<DocumentRecordCountChangedMessage>(this, ProcessDocumentRecordCountChangedMessage);
			Messenger.Default.Register<DocumentCurrentChangedMessage>(this, ProcessDocumentCurrentChangedMessage);
		}

		#region Override methods

		protected override IResult InitializeForm(Object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
		{
			// A failed check returns before the exception service or any control is set up.
			if (!SecuritySvc.CheckAllowed(SecurityKey.WIN_DOC_RPT, true))
				return new SecurityFail();

			_exceptionSvc = MefService.GetExportedValue<IExceptionService>();

			SetWorkspaceInfo(WorkspaceTypeEnum.Documents, MessageToken.Documents);
			
			var result = ucMain.Initialize();
			if (result.IsError)
				return result;

			// Hooked only after ucMain.Initialize succeeds.
			PageView.SelectedPageChanging += PageView_SelectedPageChanging;

			// Caption reads "Record List (0)" until a count message arrives.
			SetRecordListTabText(0);

			LogOpenCloseEvent(EventLogArea.Documents, Text);
			return new Ok();
		}

		#endregion

		#region Event handlers

		private void PageView_SelectedPageChanging(Object sender, Telerik.WinControls.UI.RadPageViewCancelEventArgs e)
		{
			switch (e.Page.Name)
			{
				case "pgDocument":
					break;
				// The switch is cancelled when no document is open, when InitializeRecordList
				// returns Cancel, or on an error, which is reported through _exceptionSvc first.
				case "pgRecordList":
					if (!_isDocumentOpen)
					{
						e.Cancel = true;
						break;
					}

					var result = InitializeRecordList();
					if (result.IsCancel)
					{
						e.Cancel = true;
						break;
					}
					if (result.IsError)
					{
						_exceptionSvc.HandleErrorResult(result);
						e.Cancel = true;
					}
					break;
			}
		}

		private void ProcessDocumentRecordCountChangedMessage(DocumentRecordCountChangedMessage msg)
		{
			SetRecordListTabText(msg.RecordCount);
		}

		private void ProcessDocumentCurrentChangedMessage(DocumentCurrentChangedMessage msg)
		{
			// A null document clears the flag and resets the title to plain "Document Editor".
			_isDocumentOpen = msg.CurrentDocument != null;
			SetDocumentTabText(msg.CurrentDocument?.DocumentName ?? string.Empty);
		}

		#endregion

		#region Private methods

		private IResult InitializeRecordList()
		{
			if (!_isDocumentOpen)
				return new Ok();

			// The finally block clears the overlay on every return path, including exceptions.
			SetBusyOverlay(true, false);

			try
			{
				var document = ucMain.GetActiveDocument();
				if (document == null)
					return new Cancel("");

				// Flags are cleared so the record list reinitializes for the current document on
				// each entry to the tab.
				ucRecordList.ClearInitializationFlags();

				return ucRecordList.Initialize(document, MessageToken.Documents);
			}
			finally
			{
				SetBusyOverlay(false);
			}
		}

		private void SetRecordListTabText(int count)
		{
			// For example, a count of 12 gives "Record List (12)".
			pgRecordList.Text = $"{"Record List"} ({count})";
		}

		private void SetDocumentTabText(string docName)
		{
			Text = string.IsNullOrEmpty(docName)
				? "Document Editor"
				: "Document Editor - " + docName;
		}

		#endregion
	}
}
