  using System;
  using System.ComponentModel.Composition;
  using prironor.Mvvm.Messenging;
  using prironor.Client.Common.ViewModels.Workspace;
  using prironor.Resources;
  using prironor.Shared.Messages;
  using prironor.Shared.DTOs.General;
  using prironor.Shared.DTOs.Documents;
  using prironor.Shared.Interfaces.Services;

  namespace prironor.Client.Documents.ViewModels
  {
    public class DocumentRecordListViewModel : WorkspaceListViewModel
    {
      DocumentDto _activeDocument;
      object _listLoadedToken;

      [ImportingConstructor]
      public DocumentRecordListViewModel(VmServicePkg svcPkg, DocumentDto activeDocument, ISearchCriteriaService searchCriteriaSvc) :
      base(svcPkg, activeDocument.WorkspaceType, activeDocument.ActionMenuMessageToken, searchCriteriaSvc)
      {
        _activeDocument = activeDocument;

        WorkspaceImage = Images.MenuTabDocuments;

        // With no saved key, no default search runs when the list opens.
        if (string.IsNullOrEmpty(_activeDocument.CriteriaKey))
        {
          NoDefaultSearch = true;
        }
        else
        {
          CurrentCriteriaKey = _activeDocument.CriteriaKey;
        }          

        ///Regiser for WorkspaceListLoadedMessage which is dispatched whenever a new
        ///workspace list is loaded
        _listLoadedToken = activeDocument.WorkspaceTypeId;
        Messenger.Default.Register<WorkspaceListLoadedMessage>(
        this, activeDocument.WorkspaceTypeId, ProcessWorkspaceListLoadedMessage);

        //Register for messages indicating the document view associated whith the list has changed
        Messenger.Default.Register<DocumentCurrentChangedMessage>(this, ProcessDocumentCurrentChangedMessage);

      }
         

      //Document Links can't create records
      public override void CopySelectedRecord() { throw new NotImplementedException(); }

      /// <summary>
      /// Records are never added from this list; calling this throws.
      /// </summary>
      public override void AddRecord() { throw new NotImplementedException(); }

      //Document Links can't be edited as they are created directly from the Document view
      public override void EditSelectedRecord() { throw new NotImplementedException(); }


      /// <summary>
      /// Stores the Criteria key and the result list for subsequent view activations   
      /// </summary>
      private void ProcessWorkspaceListLoadedMessage(WorkspaceListLoadedMessage msg)
      {
        // Only messages for this document's WorkspaceTypeId arrive here, registered as the token
        // in the constructor and again whenever the current document's WorkspaceTypeId changes.
        _activeDocument.CriteriaKey = msg.CriteriaKey;

        _activeDocument.SourceRecordList = msg.RecordList;

      }


      private void ProcessDocumentCurrentChangedMessage(DocumentCurrentChangedMessage msg)
      {
        // The saved list carries over only when the new document has the same WorkspaceTypeId as
        // the outgoing one; it is read before _activeDocument is replaced, since afterwards the
        // old list is no longer reachable.
        var savedList = (_activeDocument != null && _activeDocument.WorkspaceTypeId == msg.CurrentDocument?.WorkspaceTypeId) ?
                         _activeDocument.SourceRecordList : null;

        _activeDocument = msg.CurrentDocument;

        if (_activeDocument != null && !Equals(_listLoadedToken, _activeDocument.WorkspaceTypeId))
        {
          Messenger.Default.Unregister<WorkspaceListLoadedMessage>(this);
          _listLoadedToken = _activeDocument.WorkspaceTypeId;
          Messenger.Default.Register<WorkspaceListLoadedMessage>(this, _listLoadedToken, ProcessWorkspaceListLoadedMessage);
        }

        if( _activeDocument != null && (savedList != null))
        {
          // The carried-over list overwrites whatever list the new document held, so documents of
          // one kind share the last loaded results.
          _activeDocument.SourceRecordList = savedList;
        }

        // A null document clears the list, as does a document of another kind that has no saved
        // list.
        MainListData = _activeDocument?.SourceRecordList;
      }


    }
  }
