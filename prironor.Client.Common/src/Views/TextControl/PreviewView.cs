/*
 * Shows a merged document read-only in a resizable dialog and lets the user choose what to do with
 * it. InitializeForm expects a ViewDataTDto of MergedTextControlDocumentDto whose first arg is a
 * TextControlMode. It stores the mode, fills the split button with a single-item entry and an
 * all-items entry, wires Cancel, sets the title and then loads the document bytes. The mode must
 * be stored before LoadDocument runs, because SetViewMode reads it. Each button handler records
 * its choice in PreviewResult, sets DialogResult and closes, so the caller reads PreviewResult
 * once the dialog returns.
 */
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Documents;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;

namespace prironor.Client.Common.Views.TextControl
{
    //-----------------------------------------------------------------------------
    /// <summary>
    /// PreviewView
    /// </summary>
    public partial class PreviewView : ViewBase
    {
        /// <summary>
        /// Set once in InitializeForm from the first view arg, and read again by SetViewMode while
        /// the document loads.
        /// </summary>
        private TextControlMode _mode;

        //-------------------------------------------------------------------------
        /// <summary>
        /// Constructor.
        /// </summary>
        public PreviewView()
        {
            InitializeComponent();
            ControlModService.SetResizableDialogView(this);
        }
        
        /// <summary>
        /// Set when form closes, based on button selected.
        /// </summary>
        public TextControlOutputAction PreviewResult { get; private set; }

        /// <summary>
        /// Initialize form
        /// </summary>
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            //---------------------------------------------------
            ViewDataTDto<MergedTextControlDocumentDto> viewData = viewDataParm as ViewDataTDto<MergedTextControlDocumentDto>;
            // The as cast yields null both for a null argument and for view data of any other
            // type, so both cases fail here.
            if (viewData == null)
            {
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }

            // check for valid params
            if (!CheckArgs(viewData.Args, typeof(TextControlMode)))
            {
                return new AppErrorInvalidArg(this.GetType().Name, "WorkspaceType");
            }

            //---------------------------------------------------
            _mode = (TextControlMode)viewData.Args[0];
            // Edits are blocked, so the only output of this dialog is the choice stored in
            // PreviewResult.
            tcPreviewControl.EditMode = TXTextControl.EditMode.ReadOnly;

            //---------------------------------------------------
            // setup the send controls, depending on the workspace type
            switch (_mode)
            {
                // Email and Document wire the same two handlers; only the labels, help name and
                // log area differ. PreviewResult therefore holds SendCurrent or SendAll in both
                // modes, and the caller tells print from send by the mode it passed in.
                case TextControlMode.Email:

                    var sendButton = btnSendOptions.AddButtonItem("Send", "Queue email for sending.", true);
                    sendButton.Click += BtnSend_Click;

                    var sendAllButton = btnSendOptions.AddButtonItem("Send All", "Queue all pending email for sending.", false);
                    sendAllButton.Click += BtnSendAll_Click;

                    SetHelpControlName("PreviewView_Email");

                    // Text still holds its earlier title here, because the title built from
                    // ToAddress, such as Preview (X), is set only after this switch.
                    LogOpenCloseEvent(EventLogArea.mtPreview, Text);
                    break;

                case TextControlMode.Document:

                    var printButton = btnSendOptions.AddButtonItem("Print", "Print document.", true);
                    printButton.Click += BtnSend_Click;

                    var printAllButton = btnSendOptions.AddButtonItem("Print All", "Print all documents.", false);
                    printAllButton.Click += BtnSendAll_Click;

                    SetHelpControlName("PreviewView_Doc");

                    LogOpenCloseEvent(EventLogArea.mtDocPreview, Text);
                    break;

                default:
                    // Any other mode fails before the Cancel handler is wired or any document is
                    // loaded.
                    return new AppError("Unsupported workspace type.");
            }

            //---------------------------------------------------
            // Cancel button closes window
            btnCancel.Click += (b, e) =>
            { 
                // Cancel is the only path that sets PreviewResult to Cancel; closing the window
                // any other way leaves PreviewResult unset by this class.
                PreviewResult = TextControlOutputAction.Cancel;
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            };

            //---------------------------------------------------
            Text = "Preview (" + viewData.Value.ToAddress + ")";

            // Loading comes last so that _mode is already set when SetViewMode runs inside
            // LoadDocument.
            LoadDocument(viewData.Value);

            return new Ok();
        }

        /// <summary>
        /// Load the document DTO into the TXTextControl.
        /// </summary>
        private void LoadDocument(MergedTextControlDocumentDto dto)
        {
            //---------------------------------------------------
            tcPreviewControl.Load(dto.DocumentBytes, TXTextControl.BinaryStreamType.MSWord);
            // Email keeps Web, the designer default, while Document switches to Draft.
            SetViewMode();
        }

        #region eventHandling

        /// <summary>
        /// Send button was clicked.
        /// </summary>
        private void BtnSend_Click(object sender, EventArgs e)
        {
            // OK together with SendCurrent means the caller should act on the shown item only.
            PreviewResult = TextControlOutputAction.SendCurrent;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Send all button was clicked.
        /// </summary>
        private void BtnSendAll_Click(object sender, EventArgs e)
        {
            // This also returns OK, so PreviewResult is the only thing that tells it apart from
            // the single-item choice.
            PreviewResult = TextControlOutputAction.SendAll;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        #endregion

        //-------------------------------------------------------------------------

        #region privateMethods


        /// <summary>
        /// Sets the view mode based on the workspace mode
        /// </summary>
        private void SetViewMode()
        {
            // With no default case, a mode other than Email or Document leaves the view mode
            // untouched, though InitializeForm rejects such modes before loading.
            switch (_mode)
            {
                case TextControlMode.Email:
                    tcPreviewControl.ViewMode = TXTextControl.ViewMode.Web;
                    break;
                case TextControlMode.Document:
                    tcPreviewControl.ViewMode = TXTextControl.ViewMode.Draft;
                    break;
            }
        }
        #endregion
    }
}
