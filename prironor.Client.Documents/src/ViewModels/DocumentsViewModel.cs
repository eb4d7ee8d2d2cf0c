/*
 * Drives a document editor screen: it keeps one active DocumentDto bound to a text control, and
 * loads, creates, saves, deletes and prints it, announcing changes through the messenger.
 * Operations that replace the current document first call PromptSaveIfDirty, which may run
 * SaveDocument, and then LoadDocument or ResetDocument, both of which finish by refreshing the
 * type selection and sending the current document. The control's content-changed event marks the
 * active document dirty, and SetClean after a load or reset clears that flag. Changing
 * SelectedDocumentType rewrites the active document's workspace type, and the type selector is
 * locked once a document has been loaded or saved.
 */
#region Using Directives

using prironor.Client.Common.Helpers;
using prironor.Client.Common.Services;
using prironor.DataAccess.DataCommands;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Documents;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Exceptions;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Messages;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;

#endregion

namespace prironor.Client.Documents.ViewModels
{
    public class DocumentsViewModel : MtViewModelBase
    {
        #region Fields

        /// <summary>
        /// Editor surface used by every operation; the model reads its bytes, loads content into it
        /// and enables or disables it.
        /// </summary>
        private readonly ITextControl _textControl;

        private DocumentDto _activeDocument;
        private Action<int, int, bool> _updateProgressBarAction;

        private BindingList<DocumentTypeDto> _documentTypeList;
        private DocumentTypeDto _selectedDocumentType;
        /// <summary>
        /// True after OnInitialize, after ResetDocument and when SetRecordCount gets zero; false
        /// after a successful load or save, or while records exist.
        /// </summary>
        private bool _isDocumentTypeEnabled;

        #endregion

        #region Constructors

        public DocumentsViewModel(
            VmServicePkg svcPkg,
            ITextControl textControl) : base(svcPkg)
        {
            _textControl = textControl;
            // Any content edit marks the active document dirty, so PromptSaveIfDirty offers to
            // save before the document is replaced; edits made while ActiveDocument is null are
            // not tracked.
            _textControl.OnTextContentChanged += (e, v) =>
            {
                if (ActiveDocument != null)
                {
                    ActiveDocument.IsDirty = true;
                }
            };

            _textControl.SetOutputFormat(DocumentFormat.Word_2007);
        }

        #endregion

        #region Public Properties

        public DocumentDto ActiveDocument
        {
            get => _activeDocument;
            set => SetValue(ref _activeDocument, value);
        }

        public BindingList<DocumentTypeDto> DocumentTypeList
        {
            get => _documentTypeList;
            set => SetValue(ref _documentTypeList, value);
        }

        public DocumentTypeDto SelectedDocumentType
        {
            get => _selectedDocumentType;
            set
            {
                // The workspace type is rewritten only when SetValue reports a change and a
                // document is open.
                if (SetValue(ref _selectedDocumentType, value))
                {
                    if (ActiveDocument != null)
                    {
                        SetActiveDocumentWorkspaceType();
                    }
                }
            }
        }

        public bool IsDocumentTypeEnabled
        {
            get => _isDocumentTypeEnabled;
            set => SetValue(ref _isDocumentTypeEnabled, value);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Unlocks the type selector, loads the type list and disables the editor until a document
        /// is loaded or created. A failed list load is returned at once, before the editor is
        /// disabled.
        /// </summary>
        protected override IResult OnInitialize(object[] args)
        {
            IsDocumentTypeEnabled = true;

            var setupResult = SetupLists();
            if (setupResult.IsError)
            {
                return setupResult;
            }

            _textControl.Enabled = false;
            return new Ok();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The dialog returns its choice through viewData.Value, which is loaded only on OK and
        /// only when it is not null.
        /// </summary>
        public void OpenDocument()
        {
            if (!PromptSaveIfDirty())
            {
                return;
            }

            var viewData = new ViewDataTDto<DocumentDto>(new DocumentDto());
            if (ViewSvc.OpenDialogWithParm("LoadDocumentView", viewData, ParentForm) == DialogResult.OK)
            {
                if (viewData.Value != null)
                {
                    LoadDocument(viewData.Value);
                }
            }
        }

        public void AddDocument()
        {
            if (!PromptSaveIfDirty())
            {
                return;
            }

            // A null argument makes LoadDocument reset to a fresh untitled document.
            LoadDocument(null);
        }

        public void DeleteDocument()
        {
            if (ActiveDocument == null)
            {
                Messenger.Default.Send<NotificationWarningMessage>(
                    new NotificationWarningMessage("No active document."));
                return;
            }

            // A false answer from InputSvc.DeleteDocument stops before anything is deleted.
            if (!InputSvc.DeleteDocument())
            {
                return;
            }

            var result = DataSvc.Delete(ActiveDocument);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return;
            }

            // After a successful delete the editor is cleared to a new untitled document.
            ResetDocument();
        }

        /// <summary>
        /// On a fetch error, a null fetch result or content the control rejects, the method returns
        /// early: ActiveDocument keeps its previous value and the enable, selection and announce
        /// steps at the end are skipped.
        /// </summary>
        public void LoadDocument(DocumentDto docDto)
        {
            if (docDto == null)
            {
                ResetDocument();
            }
            else
            {
                // A document without BlobData is fetched again in full by command, and the result
                // replaces docDto.
                if (docDto.BlobData == null)
                {
                    var cmd = new GetSavedDocumentDataCommand(docDto);
                    var getDocResult = DataSvc.Command(cmd);

                    if (getDocResult.IsError)
                    {
                        ExceptionSvc.HandleErrorResult(getDocResult);
                        return;
                    }

                    docDto = (DocumentDto)getDocResult.OkReturnValue;
                    if (docDto == null)
                    {
                        return;
                    }
                }

                var loaded = _textControl.LoadMessageByteArray(docDto.BlobData, docDto.IsAnsi);
                if (!loaded)
                {
                    return;
                }

                ActiveDocument = docDto;
                // Loading content into the control can raise the content-changed handler, so the
                // new document is marked clean after it is assigned.
                ActiveDocument.SetClean();
                IsDocumentTypeEnabled = false;

                // ANSI documents have their old placeholders converted using the Inserted fields
                // of their workspace type, and the user is told how many were converted. The
                // converted content is stored as non-ANSI only on the next save, where ProcessSave
                // clears IsAnsi.
                if (docDto.IsAnsi)
                {
                    var legacyFields = DataSvc.GetCollection<DocumentFieldDto>(
                        (int)ActiveDocument.WorkspaceType,
                        (int)DocumentFieldTypeEnum.Inserted);

                    var legacyFixCount = _textControl.FixLegacyPlaceholders(legacyFields);

                    if (legacyFixCount > 0)
                    {
                        Messenger.Default.Send<NotificationLegacyFieldsConvertedMessage>(
                            new NotificationLegacyFieldsConvertedMessage(DocumentFieldTypeEnum.Inserted, legacyFixCount));
                    }
                }
            }

            // Reached after both a reset and a successful load. ResetDocument disables the editor,
            // so a new document from AddDocument is re-enabled here.
            _textControl.Enabled = true;
            SetListSelections();
            Messenger.Default.Send(new DocumentCurrentChangedMessage(ActiveDocument));
        }

        /// <summary>
        /// ActiveDocument stays the untitled DTO from ResetDocument, so imported content is named
        /// when it is first saved.
        /// </summary>
        public void LoadExternalDocument()
        {
            if (!PromptSaveIfDirty())
            {
                return;
            }

            ResetDocument();
            _textControl.LoadExternalDocument();

            _textControl.Enabled = true;
            SetListSelections();
            Messenger.Default.Send(new DocumentCurrentChangedMessage(ActiveDocument));
        }

        /// <summary>
        /// Prints the current content once, without merging. If records exist but the document has
        /// no merge fields, the user must accept that the records will be ignored. ActiveDocument
        /// is dereferenced directly, so it must be set.
        /// </summary>
        public IResult PrintGeneric()
        {
            var recordCount = ActiveDocument.SourceRecordList?.Count ?? 0;

            if (_textControl.MergeFieldCount == 0 && recordCount > 0)
            {
                if (!InputSvc.OkCancel("A Record List has been generated; but, this document does not contain any embedded fields to use the data.  The record list data will not be used."))
                {
                    return new Cancel("");
                }
            }

            // One document with no recipient: ToAddress is empty and RecordId is 0.
            var dto = new MergedTextControlDocumentDto
            {
                DocumentBytes = _textControl.GetDocumentBytes(),
                ToAddress = string.Empty,
                RecordId = 0
            };

            if (!InputSvc.OkCancel("Begin printing?"))
            {
                return new Cancel("");
            }

            var result = PrintDocument(dto);

            return result;
        }

        /// <summary>
        /// Prints one merged copy for each record in the active document's record list. Each record
        /// becomes a PrintRecipientDto with SearchName as both DisplayName and FullName. The
        /// document service gets PrintDocument as its output callback, along with the progress
        /// action.
        /// </summary>
        public async Task<IResult> PrintPersonalizedAsync(Action<int, int, bool> updateProgressBarAction)
        {
            _updateProgressBarAction = updateProgressBarAction;

            var recordCount = ActiveDocument.SourceRecordList?.Count ?? 0;

            // A missing or empty list cancels with a warning instead of printing.
            if (ActiveDocument.SourceRecordList == null || recordCount == 0)
            {
                Messenger.Default.Send<NotificationWarningMessage>(
                    new NotificationWarningMessage("No Record List has been generated for this document.\n\nAt least one record must be available when the document contains embedded fields."));
                return new Cancel("");
            }

            if (!InputSvc.OkCancel("Begin printing for all records in the Record List?"))
            {
                return new Cancel("");
            }

            var recipients = new List<PrintRecipientDto>();

            foreach (var record in ActiveDocument.SourceRecordList)
            {
                recipients.Add(new PrintRecipientDto
                {
                    RecordId = record.RecordId,
                    DisplayName = record.SearchName,
                    EmailAddress = record.EmailAddress,
                    FullName = record.SearchName
                });
            }

            // get merge blank lines preference
            var removeBlankLines = DataSvc.GetPreference(Preference.MergeRemoveBlankLines).BoolValueDisplay;
            // Applied to the same control instance that the service package receives.
            _textControl.SetRemoveBlankLines(removeBlankLines);

            // create service package
            var pkg = new TextControlServicePackageDto(
                _textControl,
                TextControlMode.Tagged,
                ActiveDocument.WorkspaceType,
                MergeTypeEnum.Document,
                PrintDocument)
            {
                RecipientList = new List<IQuickSearchResultDto>(recipients)
            };

            // The service is initialized with the package before generation is started.
            var docService = MefService.GetExportedValue<TextControlDocumentService>();
            docService.Initialize(pkg);

            // Errors from generation are returned as they are; any other result is reported as Ok.
            var result = await docService.GeneratePersonalizedDocumentAsync(_updateProgressBarAction, true);
            if (result.IsError)
            {
                return result;
            }

            return new Ok();
        }

        /// <summary>
        /// Opens the field list for the active document's workspace type, limited to Inserted
        /// fields, at a position computed from the parent form. It then sends a show-fields state
        /// of false; ResetDocument sends true.
        /// </summary>
        public void ShowFields()
        {
            if (!CheckDocumentOpen())
            {
                return;
            }

            var pos = EmbeddedFieldHelper.GetFieldDisplayPosition(ParentForm);
            var data = new ViewDataTDto<WorkspaceTypeEnum>(
                ActiveDocument.WorkspaceType,
                DocumentFieldTypeEnum.Inserted);

            ViewSvc.OpenViewWithParm("FieldListView", pos, data, ParentForm);
            Messenger.Default.Send<ShowFieldsStateChangeMessage>(new ShowFieldsStateChangeMessage(false));
        }

        /// <summary>
        /// NameSet and NameUnchanged both continue to ProcessSave; only Cancelled stops the save.
        /// </summary>
        public bool SaveDocument()
        {
            if (!CheckDocumentOpen())
            {
                return false;
            }

            var saveResult = GetDocumentName(NameRequestType.Save);
            if (saveResult == NameRequestResult.Cancelled)
            {
                return false;
            }

            return ProcessSave();
        }

        /// <summary>
        /// The id and link flag are cleared so that the save is not tied to the original record,
        /// and they are restored if the name prompt is cancelled. ValidateNewDocumentName may set
        /// them again when the chosen name matches an existing document.
        /// </summary>
        public bool SaveDocumentAs()
        {
            if (!CheckDocumentOpen())
            {
                return false;
            }

            var originalDocumentId = ActiveDocument.BdataDocumentId;
            var originalIsLinked = ActiveDocument.IsLinkedToDatabase;
            ActiveDocument.BdataDocumentId = 0;
            ActiveDocument.IsLinkedToDatabase = false;

            var saveAsResult = GetDocumentName(NameRequestType.SaveAs);

            if (saveAsResult == NameRequestResult.Cancelled)
            {
                ActiveDocument.BdataDocumentId = originalDocumentId;
                ActiveDocument.IsLinkedToDatabase = originalIsLinked;
                return false;
            }

            return ProcessSave();
        }

        public void SetRecordCount(int count)
        {
            // For example, a count of 3 locks the type selector and a count of 0 unlocks it.
            IsDocumentTypeEnabled = count == 0;
        }

        public void ShowPageSetup()
        {
            if (ActiveDocument == null)
            {
                return;
            }

            _textControl.PageSetup();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Exceptions from the lookup become a DbError, which OnInitialize returns.
        /// </summary>
        private IResult SetupLists()
        {
            try
            {
                DocumentTypeList = DataSvc.GetCollection<DocumentTypeDto>();
                SetListSelections();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            return new Ok();
        }

        /// <summary>
        /// Assigning SelectedDocumentType can in turn rewrite the active document's workspace type
        /// through the property setter.
        /// </summary>
        private void SetListSelections()
        {
            // document type list
            var docType = ActiveDocument?.DocumentType ?? DocumentTypeEnum.Member;
            // With no document open, the Member type is used as the default selection.
            SelectedDocumentType = DropDownSvc.GetSystemListRecordOrDefault((int)docType, DocumentTypeList);
        }

        /// <summary>
        /// Returns false only when the user chose to save and the save failed or was cancelled. A
        /// clean document, or a refusal to save, returns true, and unsaved edits are then dropped.
        /// </summary>
        private bool PromptSaveIfDirty()
        {
            // check for unsaved changes
            if (ActiveDocument?.IsDirty == true)
            {
                if (InputSvc.SaveChanges())
                {
                    if (!SaveDocument())
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Member maps to MemberDocuments and Group to GroupDocuments; any other value leaves
        /// WorkspaceTypeId unchanged. Callers must ensure ActiveDocument is set.
        /// </summary>
        private void SetActiveDocumentWorkspaceType()
        {
            if (SelectedDocumentType == null)
            {
                return;
            }

            // change workspace type to match new list selection
            switch (SelectedDocumentType.DataValueProperty)
            {
                case (int)DocumentTypeEnum.Member:
                    ActiveDocument.WorkspaceTypeId = (int)WorkspaceTypeEnum.MemberDocuments;
                    break;

                case (int)DocumentTypeEnum.Group:
                    ActiveDocument.WorkspaceTypeId = (int)WorkspaceTypeEnum.GroupDocuments;
                    break;
            }
        }

        /// <summary>
        /// Writes the editor's current bytes into the DTO and persists it. IsAnsi is cleared
        /// because the bytes now come from the control's configured output format, so a later load
        /// skips the legacy conversion.
        /// </summary>
        private bool ProcessSave()
        {
            // get document bytes and save
            var txBytes = _textControl.GetDocumentBytes();
            ActiveDocument.BlobData = txBytes;
            ActiveDocument.IsAnsi = false;
            ActiveDocument.UpdatedDate = DateTime.Now;

            var updateResult = DataSvc.Update(ActiveDocument);
            if (updateResult.IsError)
            {
                ExceptionSvc.HandleErrorResult(updateResult);
                return false;
            }

            // send message
            Messenger.Default.Send<DocumentCurrentChangedMessage>(new DocumentCurrentChangedMessage(ActiveDocument));

            // After a successful save the type is locked, as it is after a load.
            IsDocumentTypeEnabled = false;

            return true;
        }

        /// <summary>
        /// Replaces the active document with an unsaved DTO whose name is the placeholder that
        /// GetDocumentName treats as needing a real name. The workspace type is set from the
        /// current type selection before the document is marked clean. Listeners then get a
        /// show-fields state of true, a clear-records message and a null current document.
        /// </summary>
        private void ResetDocument()
        {
            _textControl.ResetContents();

            _textControl.Enabled = false;
            IsDocumentTypeEnabled = true;

            ActiveDocument = new DocumentDto
            {
                IsAnsi = false,
                DocumentName = "Untitled Document",
            };

            SetActiveDocumentWorkspaceType();
            ActiveDocument.SetClean();

            Messenger.Default.Send(new ShowFieldsStateChangeMessage(true));
            Messenger.Default.Send(new DocumentClearRecordsMessage());
            Messenger.Default.Send(new DocumentCurrentChangedMessage(null));
        }

        /// <summary>
        /// Prompts when the name is empty or is the untitled placeholder, and always for SaveAs.
        /// For example, Save on "Report" returns NameUnchanged with no prompt, while Save on
        /// "Untitled Document" prompts under the title "Save". An empty answer or a rejected name
        /// gives Cancelled.
        /// </summary>
        private NameRequestResult GetDocumentName(NameRequestType requestType)
        {
            var docName = ActiveDocument.DocumentName;
            var forceRename = string.IsNullOrEmpty(docName) || docName.Equals("Untitled Document");
            var label = string.Empty;

            switch (requestType)
            {
                case NameRequestType.New:
                    label = "New Document";
                    break;

                case NameRequestType.Save:
                    label = "Save";
                    break;

                case NameRequestType.SaveAs:
                    forceRename = true;
                    label = "Save As";
                    break;
            }

            if (forceRename)
            {
                // The prompt starts empty and sets a 30-character limit.
                var request = new InputStringDto
                {
                    Title = label,
                    FieldLabel = "Name",
                    DefaultValue = string.Empty,
                    Limit = 30
                };

                var newName = InputSvc.GetInputString(request);

                if (string.IsNullOrEmpty(newName))
                {
                    return NameRequestResult.Cancelled;
                }

                if (ValidateNewDocumentName(newName))
                {
                    // Only a validated name is written to the document.
                    ActiveDocument.DocumentName = newName;
                    return NameRequestResult.NameSet;
                }

                return NameRequestResult.Cancelled;
            }
            else
            {
                return NameRequestResult.NameUnchanged;
            }
        }

        /// <summary>
        /// A positive id from the lookup means another document already has this name. Agreeing to
        /// overwrite points the active document at that id and marks it linked. A refusal or a
        /// lookup error rejects the name.
        /// </summary>
        private bool ValidateNewDocumentName(string docName)
        {
            var result = DataSvc.Command(new GetExistingDocumentByNameCommand(ActiveDocument.BdataDocumentId, docName));

            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            var retval = (int)result.OkReturnValue;

            if (retval > 0)
            {
                var overwriteResult = InputSvc.OverwriteRecord("Document");
                if (overwriteResult)
                {
                    ActiveDocument.BdataDocumentId = retval;
                    ActiveDocument.IsLinkedToDatabase = true;
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Used by PrintGeneric and as the callback for personalized printing. Only a
        /// MergedTextControlDocumentDto is printed; any other type yields an AppError.
        /// </summary>
        private IResult PrintDocument(ITextControlOutputDocumentDto data)
        {
            // printing single document
            if (data is MergedTextControlDocumentDto typedDto)
            {
                return _textControl.PrintDocument(typedDto, TXTextControl.StreamType.InternalUnicodeFormat);
            }

            return new AppError("Print document is not the correct type.");
        }

        /// <summary>
        /// Shows a notice and returns false when no document is active.
        /// </summary>
        private bool CheckDocumentOpen()
        {
            if (ActiveDocument == null)
            {
                Messenger.Default.Send<NotificationOkMessage>(
                    new NotificationOkMessage("Please open or create a document before choosing this option."));
                return false;
            }

            return true;
        }

        #endregion

        #region Private Enums

        /// <summary>
        /// Selects the prompt title; SaveAs also forces the prompt.
        /// </summary>
        private enum NameRequestType
        {
            New,
            Save,
            SaveAs,
        }

        /// <summary>
        /// NameUnchanged means no prompt was shown.
        /// </summary>
        private enum NameRequestResult
        {
            NameSet,
            NameUnchanged,
            Cancelled,
        }

        #endregion
    }
}
