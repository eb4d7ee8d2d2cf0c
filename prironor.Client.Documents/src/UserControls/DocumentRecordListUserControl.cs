/*
 * Shows the records of a document's workspace type in a grid and lets the user search for them or
 * clear them. InitializeStart takes a DocumentDto and a MessageToken. It picks an action-menu
 * token from the workspace type, registers for search requests keyed by that type, and builds a
 * DocumentRecordListViewModel that drives gvMain. A search request sets the view model's criteria
 * key and reloads the list. The Clear button and DocumentClearRecordsMessage both empty the list
 * and broadcast zero counts, and grid row-count changes are relayed as
 * DocumentRecordCountChangedMessage.
 */
using prironor.Client.Documents.ViewModels;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Documents;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;


#pragma warning disable IDE0044 // don't worry that we could readonly, keep this as a solid repo pattern for now


namespace prironor.Client.Documents.UserControls
{
   public class DocumentRecordListUserControl : MtUserControlBase
   {
      #region private variables
      private DocumentDto _documentData;
      /// <summary>
      /// Resolved at most once by CreateSearchService and reused when the control is initialized
      /// again.
      /// </summary>
      private ISearchCriteriaService _searchSvc = default!;
      #endregion

      #region controls
      private IContainer components = null;
      private MtGrid gvMain;
      private MtButton btnSearch;
      private MtButton btnClear;
      private MtLabelTitle lblDescription;
      #endregion

      #region public properties
      private IWorkspaceListViewModel SourceVm { get; set; } = default!;
      /// <summary>
      /// Starts at the enum's default value; InitializeStart compares the document's type against
      /// it to decide whether to rebuild the view model.
      /// </summary>
      protected WorkspaceTypeEnum WorkspaceType { get; private set; }  // prevent changing workspace types once we have initialized the grid
      protected MessageToken MsgToken { get; private set; }
      #endregion

      #region constructor region
      /// <summary>
      /// The clear-records registration has no token, so a DocumentClearRecordsMessage from any
      /// sender clears this control's grid.
      /// </summary>
      public DocumentRecordListUserControl()
      {
         InitializeComponent();
         SetTransparentBackground();

         // setup buttons
         SetupButtons();

         //subscribe to row count events
         gvMain.OnRowCountChanged += GvMain_OnRowCountChanged;

         //subscribe to clear records event from other controls
         Messenger.Default.Register<DocumentClearRecordsMessage>(this, ProcessDocumentClearRecordsMessage);
      }
      #endregion

      #region initialization
      protected override IResult InitializeStart(object[] args)
      {
         // Arguments are checked before the casts below, so a wrong count or type returns an error
         // instead of throwing.
         if (!CheckArgs(args, [typeof(DocumentDto), typeof(MessageToken)]))
         {
            return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
         }
         _documentData = (DocumentDto)args[0];
         MsgToken = (MessageToken)args[1];

         // create shared services
         CreateSearchService();

         IResult result = new Ok();

         // Undefined is rejected before the comparison below, so WorkspaceType is never set to
         // Undefined here.
         if (_documentData.WorkspaceType == WorkspaceTypeEnum.Undefined)
         {
            return new AppErrorInvalidArg(GetType().Name, "Document workspace type is undefined.");
         }

         // The view model is only rebuilt when the type changes. A first call with MemberDocuments
         // sets WorkspaceType and gets DocumentsMemberSearchAction; a later call with
         // MemberDocuments again skips this block and returns Ok with the existing view model.
         if (_documentData.WorkspaceType != WorkspaceType)
         {
            WorkspaceType = _documentData.WorkspaceType;

            // determine action menu message token the grid context menu will hook
            _documentData.ActionMenuMessageToken = GetActionMenuMessageToken();
            if (_documentData.ActionMenuMessageToken == MessageToken.Unknown)
            {
               // the workspace type has no action menu, so it cannot be used for document search
               return new AppErrorInvalidArg(GetType().Name, "Unsupported workspace type for document search.");
            }

            // register for workspace list search request messages
            Messenger.Default.Unregister<WorkspaceListSearchRequestMessage>(this);
            // Unregistering first keeps a single handler, bound to the current type's token, so
            // requests for a previous workspace type no longer reach this control.
            Messenger.Default.Register<WorkspaceListSearchRequestMessage>(this, WorkspaceType, ProcessWorkspaceListSearchRequestMessage);

            // The view model gets the same DTO, now carrying the action-menu token, and the shared
            // search service.
            SourceVm = new DocumentRecordListViewModel(VmSvcPkg, _documentData, _searchSvc);
            result = SourceVm.Initialize(this, gvMain);
            if (result.IsError)
            {
               return result;
            }
         }
         return result;
      }


      protected override IResult InitializeDataBindings()
      {
         // Existing bindings on the grid are removed first so repeated initialization does not
         // stack DataSource bindings.
         BindingService.Remove(gvMain);
         BindingService.Set(gvMain, "DataSource", SourceVm, () => SourceVm.MainListData, DataSourceUpdateMode.OnPropertyChanged, true);

         return new Ok();
      }
      #endregion

      #region public methods
      /// <summary>
      /// For opening the search via ALT+F, the ribbon manager calls this
      /// </summary>
      public void OpenSearch()
      {
         // The dialog result is discarded; results come back later as a
         // WorkspaceListSearchRequestMessage.
         ViewDataOpenSearchDto viewData = new((int)WorkspaceType, 0, _documentData.BdataDocumentId);
         _ = ViewSvc.OpenDialogWithParm("WorkspaceSearchView", viewData, ParentForm);
      }


      /// <summary>
      /// Allow other classes to be able to clear the results
      /// </summary>
      public void ClearResults()
      {
         // SourceVm is null until initialization succeeds, so clearing before that does nothing
         // and sends no messages.
         if (SourceVm?.MainListData != null)
         {
            // clear the records grid
            SourceVm.MainListData.Clear();
            // reset the grid count
            Messenger.Default.Send(new WorkspaceListLoadedMessage((int)WorkspaceType, null, null));
            // send the message to update the document record count
            Messenger.Default.Send(new DocumentRecordCountChangedMessage(0));
         }
      }
      #endregion

      #region Private methods

      #region message processing
      /// <summary>
      /// Message is sent from search user control when user opens the search view
      /// _grid is hooked for data loaded and notify property changed by _listBindingSource
      /// so we just set the critira key
      /// </summary>
      /// <param name="msg"></param>
      private void ProcessWorkspaceListSearchRequestMessage(WorkspaceListSearchRequestMessage msg)
      {
         // The criteria key is set before LoadContent so the reload uses the new criteria.
         SourceVm.SetCriteriaKey(msg.SearchRequest.CriteriaKey);
         SourceVm.LoadContent(SourceVm.ActiveView);

         //close the search dialog, if needed
         if (msg.SearchRequest.IsAutoClose)
         {
            // The dialog is only closed when the request asks for it.
            ViewSvc.CloseDialog("WorkspaceSearchView", DialogResult.OK);
         }
      }
      #endregion

      #region helpers

      /// <summary>
      /// Only member and group document workspaces map to a token; any other type yields Unknown,
      /// which InitializeStart rejects.
      /// </summary>
      private MessageToken GetActionMenuMessageToken()
      {
         return WorkspaceType switch
         {
            WorkspaceTypeEnum.MemberDocuments => MessageToken.DocumentsMemberSearchAction,
            WorkspaceTypeEnum.GroupDocuments => MessageToken.DocumentsGroupSearchAction,
            _ => MessageToken.Unknown,
         };
      }


      private void CreateSearchService()
      {
         // Resolved through MEF only while the field is still null.
         _searchSvc ??= MefService.GetExportedValue<ISearchCriteriaService>();
      }


      /// <summary>
      /// Setup button events
      /// </summary>
      private void SetupButtons()
      {
         btnSearch.ClickSecure += (e, v) =>
         {
            OpenSearch();
         };

         btnClear.ClickSecure += (e, v) =>
         {
            ClearResults();
         };
      }
      #endregion

      #region event processing
      /// <summary>
      /// process the OnRowCountChanged event from the grid
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void GvMain_OnRowCountChanged(object? sender, GridRowCountEventArgs e)
      {
         //process bubble up messages to send to parent controls
         Messenger.Default.Send(new DocumentRecordCountChangedMessage(e.RowCount));
      }
      #endregion

      #region message processing
      /// <summary>
      /// called when another control requests the records to be cleared
      /// </summary>
      /// <param name="msg"></param>
      private void ProcessDocumentClearRecordsMessage(DocumentClearRecordsMessage msg)
      {
         ClearResults();
      }
      #endregion

      #endregion

      #region Dispose
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #endregion

      #region designer
      /// <summary>
      /// The grid is read-only, and its columns are not generated from the data source.
      /// </summary>
      private void InitializeComponent()
      {
         TableViewDefinition tableViewDefinition1 = new TableViewDefinition();
         gvMain = new MtGrid();
         btnSearch = new MtButton();
         btnClear = new MtButton();
         lblDescription = new MtLabelTitle();
         ((ISupportInitialize)gvMain).BeginInit();
         ((ISupportInitialize)gvMain.MasterTemplate).BeginInit();
         ((ISupportInitialize)btnSearch).BeginInit();
         ((ISupportInitialize)btnClear).BeginInit();
         ((ISupportInitialize)lblDescription).BeginInit();
         SuspendLayout();
         // 
         // gvMain
         // 
         gvMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         gvMain.Location = new Point(4, 33);
         gvMain.MasterTemplate.AllowAddNewRow = false;
         gvMain.MasterTemplate.AllowCellContextMenu = false;
         gvMain.MasterTemplate.AllowColumnChooser = false;
         gvMain.MasterTemplate.AllowColumnHeaderContextMenu = false;
         gvMain.MasterTemplate.AllowDeleteRow = false;
         gvMain.MasterTemplate.AllowDragToGroup = false;
         gvMain.MasterTemplate.AllowEditRow = false;
         gvMain.MasterTemplate.AllowRowHeaderContextMenu = false;
         gvMain.MasterTemplate.AutoGenerateColumns = false;
         gvMain.MasterTemplate.ShowFilteringRow = false;
         gvMain.MasterTemplate.ViewDefinition = tableViewDefinition1;
         gvMain.Name = "gvMain";
         gvMain.ShowGroupPanel = false;
         gvMain.Size = new Size(624, 314);
         gvMain.TabIndex = 0;
         gvMain.ThemeName = "ControlDefault";
         // 
         // btnSearch
         // 
         btnSearch.CausesValidation = false;
         btnSearch.Disabled = false;
         btnSearch.Location = new Point(4, 3);
         btnSearch.Name = "btnSearch";
         btnSearch.SecurityKeyword = SecurityKey.None;
         btnSearch.Size = new Size(110, 24);
         btnSearch.TabIndex = 1;
         btnSearch.Text = "Search...";
         btnSearch.ThemeName = "ControlDefault";
         btnSearch.ToolTipText = "";
         // 
         // btnClear
         // 
         btnClear.CausesValidation = false;
         btnClear.Disabled = false;
         btnClear.Location = new Point(120, 3);
         btnClear.Name = "btnClear";
         btnClear.RootElement.ApplyShapeToControl = true;
         btnClear.SecurityKeyword = SecurityKey.None;
         btnClear.Size = new Size(110, 24);
         btnClear.TabIndex = 2;
         btnClear.Text = "Clear";
         btnClear.ThemeName = "ControlDefault";
         btnClear.ToolTipText = "";
         // 
         // lblDescription
         // 
         lblDescription.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         lblDescription.AutoSize = false;
         lblDescription.ForeColor = Color.Navy;
         lblDescription.Location = new Point(4, 353);
         lblDescription.Name = "lblDescription";
         lblDescription.Size = new Size(614, 17);
         lblDescription.TabIndex = 5;
         lblDescription.Text = "Sample data only. Actual data for embedded fields will be loaded when printing.";
         lblDescription.TextAlignment = ContentAlignment.TopLeft;
         lblDescription.ThemeName = "ControlDefault";
         lblDescription.ToolTipText = null;
         // 
         // DocumentRecordListUserControl
         // 
         AutoScaleDimensions = new SizeF(6F, 13F);
         AutoScaleMode = AutoScaleMode.None;
         Controls.Add(btnSearch);
         Controls.Add(btnClear);
         Controls.Add(lblDescription);
         Controls.Add(gvMain);
         Name = "DocumentRecordListUserControl";
         Size = new Size(631, 380);
         ((ISupportInitialize)gvMain.MasterTemplate).EndInit();
         ((ISupportInitialize)gvMain).EndInit();
         ((ISupportInitialize)btnSearch).EndInit();
         ((ISupportInitialize)btnClear).EndInit();
         ((ISupportInitialize)lblDescription).EndInit();
         ResumeLayout(false);
      }
      #endregion
   }
}
