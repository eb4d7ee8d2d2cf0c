/*
 * Hosts a TX Text Control editor for composing messages, filling them with merge fields and
 * mail-merging them into one document per data row. InitializeStart must run first: it sets the
 * view mode, subscribes to editor and merge events, registers messenger handlers and creates
 * default printer settings. Content moves in and out as internal Unicode bytes, HTML or plain
 * text. A merge keeps the current bytes, lets mailMerge1 raise DataRowMerged for each row, turns
 * each merged row into a MergedTextControlDocumentDto in DocumentList, and then reloads the kept
 * bytes. Printing, previews and the field and image tracking fields share state set by the
 * handlers below.
 */
using DocumentFormatEnum = prironor.Enum.DocumentFormat;
using TextFormat = TXTextControl.StringStreamType;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using prironor.Client.Common.Helpers;
using prironor.Client.Common.Services;
using prironor.Client.Common.Views.TextControl;
using prironor.DataAccess.Helpers;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Documents;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Messages;
using prironor.Shared.Notifications;
using prironor.Mvvm.Messenging;
using TXTextControl;
using TXTextControl.DocumentServer;
using TXTextControl.DocumentServer.DataSources;
using TXTextControl.DocumentServer.Fields;
using FieldAdapter = TXTextControl.DocumentServer.Fields.FieldAdapter;

namespace prironor.Client.Common.UserControls.TextControl
{
    public partial class TextControlUserControl : MtUserControlBase, ITextControl
    {
        /// <summary>
        /// Created as a default PrinterSettings in RegisterMessages and replaced by PrintSetup or
        /// by a PrinterSettingsChangedMessage. PrintDocument asks the user for a printer only while
        /// this is null.
        /// </summary>
        PrinterSettings _currentPrinterSettings;
        /// <summary>
        /// Starts true because SaveSizes sets it during InitializeStart, so a first
        /// SetEmailFormat(true) returns early and leaves the button bar as the designer left it.
        /// The context menu opens only while this is true.
        /// </summary>
        bool _isHtmlFormat;
        /// <summary>
        /// The text field the caret is in. TextFieldEntered sets it and TextFieldLeft clears it,
        /// and ClearSelected removes this field when Delete is pressed.
        /// </summary>
        TextField _activeTextField;
        bool _isDirty;
        TextControlMode _mode;
        bool _disableContextMenu;
        IContainer components;
        TXTextControl.TextControl tcEditControl;
        ButtonBar buttonBarEmail;
        MailMerge mailMerge1;
        global::Telerik.WinControls.UI.RadPanel pnlForTextControlBorder;
        TXTextControl.StatusBar StatusBar;
        /// <summary>
        /// Only Html produces HTML output in GetDocument and in merged rows. Every other value,
        /// including this Rtf default, produces plain text, and AppendEmailSignature adds nothing
        /// for Rtf.
        /// </summary>
        DocumentFormatEnum _outputFormat = DocumentFormatEnum.Rtf;
        /// <summary>
        /// File names of images kept as file references. The image created and deleted handlers
        /// keep each name in the list at most once.
        /// </summary>
        public List<string> FileReferences { get; set; } = new List<string>();

        public TextControlUserControl()
        {
            // This static default is set before InitializeComponent builds the editor.
            // SetupForMode later sets the printer for each instance.
            TXTextControl.TextControl.DefaultFormattingPrinter = "Display";
            InitializeComponent();
        }

        public bool IsDirty
        {
            get => _isDirty;
            set => SetValue(ref _isDirty, value);
        }
        /// <summary>
        /// Counts the editor's application fields and returns 0 when that collection is null.
        /// </summary>
        public int MergeFieldCount
        {
            get => tcEditControl.ApplicationFields?.Count ?? 0;
        }

        public event EventHandler OnTextContentChanged;
        public event EventHandler<int> OnEmbeddedFieldCountChanged;

        /// <summary>
        /// args[0] must be a Control and args[1] a TextControlMode, otherwise an invalid-argument
        /// result is returned and nothing is set up. The mode has to be stored before SetupForMode
        /// reads it.
        /// </summary>
        protected override IResult InitializeStart(params object[] args)
        {
            if (!CheckArgs(args, typeof(Control), typeof(TextControlMode))) {
                return new Shared.Results.AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _mode = (TextControlMode)args[1];

            // Empty lines are removed by default, and SetRemoveBlankLines can change this later.
            mailMerge1.RemoveEmptyLines = true;

            SetupForMode();
            SaveSizes();
            SubscribeToEvents();
            RegisterMessages();

            return new Shared.Results.Ok();
        }

        public void SetEmailFormat(bool isHtml)
        {
            // Does nothing when the format is unchanged. Because _isHtmlFormat starts true, only a
            // switch to plain text hides the button bar at first.
            if (_isHtmlFormat == isHtml) return;

            SuspendLayout();
            if (isHtml) {
                buttonBarEmail.Show();
            }
            else {
                buttonBarEmail.Hide();
            }
            ResumeLayout();

            _isHtmlFormat = isHtml;
        }

        public void LoadExternalDocument()
        {
            try {
                // A failure here becomes a warning notification with the exception message instead
                // of going to ExceptionSvc, and the field count event is not raised.
                tcEditControl.Load();
            }
            catch (Exception e) {
                Messenger.Default.Send(new NotificationWarningMessage(e.Message));
            }
        }

        /// <summary>
        /// isAnsi chooses InternalFormat, and the default chooses InternalUnicodeFormat, which is
        /// what GetDocumentBytes writes. Returns false after ExceptionSvc has handled a load error.
        /// </summary>
        public bool LoadMessageByteArray(byte[] data, bool isAnsi = false)
        {
            try {
                if (isAnsi)
                    tcEditControl.Load(data, BinaryStreamType.InternalFormat);
                else
                    tcEditControl.Load(data, BinaryStreamType.InternalUnicodeFormat);

                // Raises OnEmbeddedFieldCountChanged so listeners see the field count of the new
                // content.
                UpdateTextControlFieldCount();

                return true;
            }
            catch (Exception e) {
                ExceptionSvc.HandleException(e);
                return false;
            }
        }

        public bool LoadMessageFromHtmlFile(string filePath)
        {
            try {
                tcEditControl.Load(filePath, StreamType.HTMLFormat);
                UpdateTextControlFieldCount();
            }
            catch (Exception e) {
                ExceptionSvc.HandleException(e);
                return false;
            }

            return true;
        }

        public bool LoadMessageFromString(string messageText, bool isHtml)
        {
            var textFormat = isHtml ? TextFormat.HTMLFormat : TextFormat.PlainText;

            try {
                tcEditControl.Load(messageText, textFormat);
                UpdateTextControlFieldCount();
            }
            catch (Exception e) {
                ExceptionSvc.HandleException(e);
                return false;
            }

            return true;
        }

        public byte[] GetDocumentBytes()
        {
            // Always writes InternalUnicodeFormat, the format that LoadMessageByteArray reads by
            // default and that PrintDocument and the merge handler load.
            tcEditControl.Save(out byte[] docData, BinaryStreamType.InternalUnicodeFormat);
            return docData;
        }

        public string GetDocumentText(bool isHtml)
        {
            var textFormat = isHtml ? TextFormat.HTMLFormat : TextFormat.PlainText;
            tcEditControl.Save(out string docData, textFormat);

            return docData;
        }

        /// <summary>
        /// The method has no await, so the list is complete before the returned task is handed
        /// back.
        /// </summary>
        public async Task<List<MergeColumnDto>> GetEmbeddedFieldListAsync()
        {
            // Fields are read on the UI thread. ColumnOrder is 1-based and follows the
            // enumeration order, so three fields get 1, 2 and 3.
            var embeddedFieldList = new List<MergeColumnDto>();
            ChangeUiThread(() => {

                var fieldCount = 0;
                foreach (var textField in tcEditControl.ApplicationFields) {
                    // Only ApplicationField items are added. Any other item neither adds an entry
                    // nor moves ColumnOrder forward.
                    if (textField is ApplicationField appField) {
                        fieldCount++;

                        var re = new MergeColumnDto {
                            ColumnId = appField.ID,
                            EmbeddedName = appField.Name,
                            ColumnOrder = fieldCount
                        };

                        embeddedFieldList.Add(re);
                    }
                }

            });

            return embeddedFieldList;
        }
        public void SetOutputFormat(DocumentFormatEnum outputFormat)
        {
            _outputFormat = outputFormat;
        }

        /// <summary>
        /// Returns the number of DocumentList entries, one for each DataRowMerged event. For
        /// example, a table with three rows gives 3. The list is replaced on each call, so results
        /// from an earlier merge are dropped.
        /// </summary>
        public async Task<int> MergeEmbeddedFieldDataAsync(DataTable dataTable)
        {
            byte[] origMessage = null;
            // The bytes are taken before the merge changes the editor's content, so the reload
            // below can restore them.
            ChangeUiThread(() => origMessage = GetDocumentBytes());

            DocumentList = new List<MergedTextControlDocumentDto>();

            // The merge runs on the UI thread and raises DataRowMerged once per row.
            ChangeUiThread(() => {
                mailMerge1.Merge(dataTable, false);
            });

            // In embed mode we have to reload the text, otherwise calling GetDocumentBytes()
            // in the preview form produces an empty result
            ChangeUiThread(() => LoadMessageByteArray(origMessage));
            return DocumentList.Count;
        }

        /// <summary>
        /// Returns the dialog's PreviewResult only when the dialog closes with OK, and Cancel for
        /// any other result. The dialog is owned by the form that contains this control.
        /// </summary>
        public TextControlOutputAction ShowPreview(MergedTextControlDocumentDto document, TextControlMode mode)
        {
            var previewResult = TextControlOutputAction.Cancel;

            ChangeUiThread(() => {
                using (var dlg = new PreviewView()) {
                    var document1 = new ViewDataTDto<MergedTextControlDocumentDto>(document, mode);
                    dlg.SetParm(document1);
                    dlg.StartPosition = FormStartPosition.CenterParent;
                    var result = dlg.ShowDialog(FindForm());
                    previewResult = result == DialogResult.OK ?
                        dlg.PreviewResult :
                        TextControlOutputAction.Cancel;
                }
            });

            return previewResult;
        }

        /// <summary>
        /// Returns the list from the latest merge, or null if no merge has run yet.
        /// </summary>
        public List<MergedTextControlDocumentDto> GetDocumentList()
        {
            return DocumentList;
        }

        public string GetDocument()
        {
            // Html gives HTML and every other format gives plain text, the same rule
            // MailMerge1_DataRowMerged uses.
            var textFormat = _outputFormat == DocumentFormatEnum.Html ? TextFormat.HTMLFormat : TextFormat.PlainText;

            tcEditControl.Save(out var outStr, textFormat);

            return outStr;
        }

        /// <summary>
        /// Moves the caret to the end, adds a separator, moves the caret to the new end and then
        /// adds the signature. A Text signature is added only if it is non-empty, after a CRLF. An
        /// Html signature is added if it is non-null, after a br, and is loaded as internal Unicode
        /// binary data rather than as HTML text.
        /// </summary>
        public void AppendEmailSignature(EmailSignatureDto signatureDto)
        {
            SetInsertionPointAtEnd();

            switch (_outputFormat) {
                case DocumentFormatEnum.Text:
                    if (!string.IsNullOrEmpty(signatureDto.TextSignature)) {
                        tcEditControl.Selection.Load("\r\n", TextFormat.PlainText);
                        SetInsertionPointAtEnd();
                        tcEditControl.Selection.Load(signatureDto.TextSignature, TextFormat.PlainText);
                    }
                    break;
                case DocumentFormatEnum.Html:
                    if (signatureDto.HtmlSignature != null) {
                        tcEditControl.Selection.Load("<br />", TextFormat.HTMLFormat);
                        SetInsertionPointAtEnd();
                        tcEditControl.Selection.Load(signatureDto.HtmlSignature, BinaryStreamType.InternalUnicodeFormat);
                    }
                    break;
            }
        }

        public void ResetContents()
        {
            tcEditControl.ResetContents();
        }

        /// <summary>
        /// Each call returns a new control that is not yet created. Callers call Create before
        /// loading and dispose it afterwards, as PrintDocument and the merge handler do.
        /// </summary>
        public ServerTextControl GetServerTextControl()
        {
            return new ServerTextControl();
        }

        public DialogResult PageSetup()
        {
            return tcEditControl.SectionFormatDialog();
        }

        /// <summary>
        /// OK stores the chosen settings and returns true. On cancel the result reports whether
        /// settings already exist, which is true after InitializeStart unless a message has set
        /// them to null.
        /// </summary>
        public bool PrintSetup()
        {
            var printDoc = new PrintDocument { PrinterSettings = _currentPrinterSettings };
            var printDlg = new PrintDialog {
                Document = printDoc,
                AllowPrintToFile = true,
                ShowNetwork = true,
                ShowHelp = true
            };

            if (printDlg.ShowDialog() == DialogResult.OK) {
                _currentPrinterSettings = printDlg.PrinterSettings;
                return true;
            }

            return _currentPrinterSettings != null;
        }

        /// <summary>
        /// When no settings exist, PrintSetupHelper is shown and a cancel returns Cancel. The
        /// helper does not set the field itself, so the loop waits for
        /// ProcessPrinterSettingsChangedMessage to set it. The loop sleeps at most 19 times for 100
        /// ms, about 1.9 seconds, before it gives up.
        /// </summary>
        public IResult PrintDocument(MergedTextControlDocumentDto docData, StreamType streamType)
        {
            if (_currentPrinterSettings == null) {
                using (var psHelper = new PrintSetupHelper()) {
                    var dlgResult = psHelper.ShowDialog(true, true, true, true);
                    if (dlgResult == DialogResult.Cancel) {
                        return new Shared.Results.Cancel("");
                    }
                }

                // *> wait;
                for (int i = 1; _currentPrinterSettings == null && i < 20; i++) {
                    Thread.Sleep(100);
                }

                if (_currentPrinterSettings == null) {
                    return new Shared.Results.Cancel("No printer specified.");
                }

            }

            var printDoc = new PrintDocument { PrinterSettings = _currentPrinterSettings};

            // The document bytes are printed from a separate server control, so the editor's own
            // content is not touched. A print or load error is returned as AppError.
            using (ServerTextControl tmpTextControl = GetServerTextControl()) {
                try {
                    tmpTextControl.Create();
                    tmpTextControl.Load(docData.DocumentBytes, BinaryStreamType.InternalUnicodeFormat);
                    tmpTextControl.Print(printDoc);
                }
                catch (Exception e) {
                    return new Shared.Results.AppError(e);
                }
            }

            return new Shared.Results.Ok();
        }

        public void DisableContextMenu(bool isDisabled)
        {
            _disableContextMenu = isDisabled;
        }

        /// <summary>
        /// Returns the count that LegacyPlaceholderConverter reports for the editor's content, and
        /// disposes the converter afterwards.
        /// </summary>
        public int FixLegacyPlaceholders(BindingList<DocumentFieldDto> fieldList)
        {
            using (var converter = new LegacyPlaceholderConverter(tcEditControl)) {
                return converter.FixLegacyPlaceholders(fieldList);
            }
        }

        /// <summary>
        /// Hides the bookmark, file and current-document items, so the dialog offers only a web
        /// address link.
        /// </summary>
        public void InsertLink()
        {
            using (var dlg = new HyperlinkDialog(tcEditControl)) {
                dlg.TXITEM_BookmarkList.Visible = false;
                dlg.TXITEM_BookmarkListLabel.Visible = false;
                dlg.TXITEM_AutoGenerationBookmarks.Visible = false;

                // TXITEM_InternetAddressLabel
                var ctrl = dlg.FindItem(HyperlinkDialog.DialogItem.TXITEM_InternetAddressLabel);
                // FindItem may return null, so the label is hidden only when it is found.
                if (ctrl != null) {
                    ctrl.Visible = false;
                }

                dlg.TXITEM_SelectFile.Visible = false;
                dlg.TXITEM_SelectedFile.Visible = false;
                dlg.TXITEM_CurrentDocument.Visible = false;
                dlg.ShowDialog();
            }

        }

        public void SetRemoveBlankLines(bool removeBlanks)
        {
            mailMerge1.RemoveEmptyLines = removeBlanks;
        }

        /// <summary>
        /// View shows page layout with no status bar and the "Display" printer. Edit shows normal
        /// layout with the status bar and the "Standard" printer. Any other mode keeps the designer
        /// settings.
        /// </summary>
        void SetupForMode()
        {
            switch (_mode) {
                case TextControlMode.View:
                    StatusBar.Visible = false;
                    tcEditControl.ViewMode = ViewMode.PageView;
                    tcEditControl.FormattingPrinter = "Display";
                    break;
                case TextControlMode.Edit:
                    StatusBar.Visible = true;
                    tcEditControl.ViewMode = ViewMode.Normal;
                    tcEditControl.FormattingPrinter = "Standard";
                    break;
            }
        }

        /// <summary>
        /// Registers with this control as recipient. The default printer settings are created here,
        /// before PrinterSettingsChangedMessage can replace them.
        /// </summary>
        void RegisterMessages()
        {
            Messenger.Default.Register<DocumentFieldSelectedMessage>(this, ProcessFieldSelectedMsg);

            _currentPrinterSettings = new PrinterSettings();
            Messenger.Default.Register<PrinterSettingsChangedMessage>(this, ProcessPrinterSettingsChangedMessage);
        }

        void SubscribeToEvents()
        {
            // Each named handler is removed before it is added, so calling this again leaves one
            // subscription for each.
            tcEditControl.KeyDown -= TcEditControl_OnKeyDown;
            tcEditControl.KeyDown += TcEditControl_OnKeyDown;

            tcEditControl.GotFocus -= TextControl1OnGotFocus;
            tcEditControl.GotFocus += TextControl1OnGotFocus;

            tcEditControl.LostFocus -= TextControl1OnLostFocus;
            tcEditControl.LostFocus += TextControl1OnLostFocus;

            // *> Handle enabled/disabled
            tcEditControl.EnabledChanged -= TcEditControl_EnabledChanged;
            tcEditControl.EnabledChanged += TcEditControl_EnabledChanged;

            tcEditControl.Changed -= TcEditControl_Changed;
            tcEditControl.Changed += TcEditControl_Changed;
            
            tcEditControl.TextContextMenuOpening -= TcEditControl_TextContextMenuOpening;
            tcEditControl.TextContextMenuOpening += TcEditControl_TextContextMenuOpening;

            // *> When we click in field in Edit or Send.
            tcEditControl.TextFieldEntered -= TcEditControl_TextFieldEntered;
            tcEditControl.TextFieldEntered += TcEditControl_TextFieldEntered;

            // *> When focus is lost by field.
            tcEditControl.TextFieldLeft -= TcEditControl_TextFieldLeft;
            tcEditControl.TextFieldLeft += TcEditControl_TextFieldLeft;

            tcEditControl.TextFieldChanged -= TcEditControl_TextFieldChanged;
            tcEditControl.TextFieldChanged += TcEditControl_TextFieldChanged;

            // Both creating and deleting a field raise OnEmbeddedFieldCountChanged with the new
            // count.
            tcEditControl.TextFieldCreated -= (b, e) => UpdateTextControlFieldCount();
            tcEditControl.TextFieldCreated += (b, e) => UpdateTextControlFieldCount();

            tcEditControl.TextFieldDeleted -= (b, e) => UpdateTextControlFieldCount();
            tcEditControl.TextFieldDeleted += (b, e) => UpdateTextControlFieldCount();

            tcEditControl.ImageCreated -= TcEditControl_ImageCreated;
            tcEditControl.ImageCreated += TcEditControl_ImageCreated;

            tcEditControl.ImageDeleted -= TcEditControl_ImageDeleted;
            tcEditControl.ImageDeleted += TcEditControl_ImageDeleted;

            mailMerge1.DataRowMerged -= MailMerge1_DataRowMerged;
            mailMerge1.DataRowMerged += MailMerge1_DataRowMerged;
        }

        /// <summary>
        /// Every content change marks the control dirty and raises OnTextContentChanged with null
        /// event args.
        /// </summary>
        void TcEditControl_Changed(object sender, EventArgs e)
        {
            IsDirty = true;

            OnTextContentChanged?.Invoke(this, null);
        }

        void TcEditControl_TextContextMenuOpening(object sender, TextContextMenuEventArgs args)
        {
            // The menu opens only in HTML mode and only when DisableContextMenu has not turned it
            // off.
            if (_disableContextMenu || !_isHtmlFormat) {
                args.Cancel = true;
            }
        }

        // *> By some unknown reason the internal text fields editing fail.
        void TcEditControl_TextFieldChanged(object sender, TextFieldEventArgs e)
        {
            // A field whose text becomes empty is removed from the editor entirely.
            if (e.TextField.Text == string.Empty) {
                tcEditControl.TextFields.Remove(e.TextField);
            }
        }

        void TcEditControl_TextFieldEntered(object sender, TextFieldEventArgs e)
        {
            _activeTextField = e.TextField;
        }

        void TcEditControl_TextFieldLeft(object sender, TextFieldEventArgs e)
        {
            // Compared by ID, so leaving a different field keeps the current active field.
            if (_activeTextField?.ID == e.TextField.ID) {
                _activeTextField = null;
            }
        }

        /// <summary>
        /// Enabled gives the window background and edit mode. Disabled gives the shared disabled
        /// color and read-only mode.
        /// </summary>
        void TcEditControl_EnabledChanged(object sender, EventArgs e)
        {
            if (tcEditControl.Enabled) {
                tcEditControl.BackColor = SystemColors.Window;
                tcEditControl.EditMode = EditMode.Edit;
            }

            else {
                tcEditControl.BackColor = CommonColors.ControlDisabledBkgColor;
                tcEditControl.EditMode = EditMode.ReadOnly;
            }
        }

        void TcEditControl_ImageDeleted(object sender, ImageEventArgs e)
        {
            var filePath = e.Image.FileName;
            if (FileReferences.Contains(filePath)) {
                FileReferences.Remove(filePath);
            }
        }

        /// <summary>
        /// Auto and SaveAsFileReference add the file name once. SaveAsData removes it. Any other
        /// save mode leaves the list as it is.
        /// </summary>
        void TcEditControl_ImageCreated(object sender, ImageEventArgs e)
        {
            var filePath = e.Image.FileName;

            switch (e.Image.SaveMode) {
                case ImageSaveMode.Auto:
                case ImageSaveMode.SaveAsFileReference:
                    if (!FileReferences.Contains(filePath)) {
                        FileReferences.Add(filePath);
                    }
                    break;
                case ImageSaveMode.SaveAsData:
                    if (FileReferences.Contains(filePath)) {
                        FileReferences.Remove(filePath);
                    }
                    break;
            }
        }

        List<MergedTextControlDocumentDto> DocumentList { get; set; }

        /// <summary>
        /// Called once for each merged row. e.MergedRow holds internal Unicode bytes, which are
        /// loaded into a separate control and saved as HTML or plain text. The data row must have
        /// the columns RecordName, EmailAddress, RecordId and MergeViewId, or the indexer throws.
        /// Both IDs use TryParse, so "42" gives 42, while "abc" or a DBNull value gives 0.
        /// </summary>
        void MailMerge1_DataRowMerged(object sender, MailMerge.DataRowMergedEventArgs e)
        {
            var mergedDocData = e.MergedRow;

            using (var tmpTextControl = GetServerTextControl()) {
                tmpTextControl.Create();
                tmpTextControl.Load(mergedDocData, BinaryStreamType.InternalUnicodeFormat);

                var textFormat = _outputFormat == DocumentFormatEnum.Html ? TextFormat.HTMLFormat : TextFormat.PlainText;

                tmpTextControl.Save(out string outStr, textFormat);

                var dataRow = e.DataRow;
                var recordName = dataRow["RecordName"].ToString();
                var emailAddr = dataRow["EmailAddress"].ToString();
                int.TryParse(dataRow["RecordId"].ToString(), out var recordId);
                int.TryParse(dataRow["MergeViewId"].ToString(), out var mergeViewId);

                var tempDoc = new MergedTextControlDocumentDto {
                    RecordId = recordId,
                    RecordName = recordName,
                    ToAddress = emailAddr,
                    Document = outStr,
                    DocumentBytes = mergedDocData,
                    Format = _outputFormat,
                    MergeViewId = mergeViewId
                };
                

                DocumentList.Add(tempDoc);
            }
        }

        /// <summary>
        /// Gives a notification and stops when no field can be added at the caret. The field shows
        /// its display name in braces, so DisplayName "City" appears as {City}. The field is always
        /// highlighted, can be deleted and edited, and gets a doubled input position. Focus then
        /// returns to the editor.
        /// </summary>
        void ProcessFieldSelectedMsg(DocumentFieldSelectedMessage msg)
        {
            if (!tcEditControl.ApplicationFields.CanAdd) {
                Messenger.Default.Send(new NotificationOkMessage("A field cannot be inserted at this position."));
                return;
            }

            var field = msg.SelectedField;

            var textField = new MergeField {
                ID = field.ColumnId,
                Name = field.EmbedName,
                Text = $"{{{field.DisplayName}}}",
            };

            textField.ApplicationField.HighlightMode = HighlightMode.Always;
            textField.ApplicationField.Deleteable = true;
            textField.ApplicationField.Editable = true;
            textField.ApplicationField.DoubledInputPosition = true;

            tcEditControl.ApplicationFields.Add(textField.ApplicationField);
            tcEditControl.Focus();
        }

        /// <summary>
        /// Marking the key handled keeps the editor's own Delete handling from running after
        /// ClearSelected.
        /// </summary>
        void TcEditControl_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) {
                ClearSelected();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Removes the active field if there is one. The editor's Clear runs in every case.
        /// </summary>
        void ClearSelected()
        {
            if (_activeTextField != null) {
                tcEditControl.TextFields.Remove(_activeTextField);
                _activeTextField = null;
            }

            // *> This should be bullet proof.
            tcEditControl.Clear();
        }

        /// <summary>
        /// Runs only when the parent form is a ViewDialogBase. Its accept button is turned back on
        /// when the editor loses focus and off in TextControl1OnGotFocus.
        /// </summary>
        void TextControl1OnLostFocus(object sender, EventArgs e)
        {
            if (ParentForm is ViewDialogBase f) {
                f.ToggleAcceptButton(true);
            }
        }
  
        void TextControl1OnGotFocus(object sender, EventArgs e)
        {
            if (ParentForm is ViewDialogBase f) {
                f.ToggleAcceptButton(false);
            }
        }

        /// <summary>
        /// The event is raised through ChangeUiThread with the count from MergeFieldCount.
        /// </summary>
        void UpdateTextControlFieldCount()
        {
            ChangeUiThread(() => OnEmbeddedFieldCountChanged?.Invoke(this, MergeFieldCount));
        }

        /// <summary>
        /// Only sets the HTML flag. This is what puts _isHtmlFormat at true after InitializeStart.
        /// </summary>
        void SaveSizes()
        {
            _isHtmlFormat = true;
        }

        void SetInsertionPointAtEnd()
        {
            // Putting the selection start at the text length moves the caret past the last
            // character, so the next Selection.Load adds text at the end.
            tcEditControl.Selection.Start = tcEditControl.Text.Length;
        }

        /// <summary>
        /// Replaces the settings used by PrintSetup and PrintDocument. If the message carries null,
        /// the next PrintDocument shows the setup helper again.
        /// </summary>
        void ProcessPrinterSettingsChangedMessage(PrinterSettingsChangedMessage msg)
        {
            _currentPrinterSettings = msg.Settings;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The interface property reads and writes this control's own Enabled.
        /// </summary>
        bool ITextControl.Enabled
        {
            get => base.Enabled;
            set => base.Enabled = value;
        }
    }
}
