/*
 * Edits an email profile's plain-text signature in a text box and its formatted signature in a TX
 * Text Control editor. InitializeStart takes the child view model from its arguments, subscribes
 * to its record and edit-mode events and creates the signature view model. InitializeDataBindings
 * reads ChildVm, so it needs InitializeStart to have run first. When the selected record changes,
 * the signature view model is re-initialized and both editors are refilled; SaveChanges writes
 * both back only when the record's signature dirty flag is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Email;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Telerik.WinControls.UI;
using TXTextControl;

namespace prironor.Client.Common.UserControls.Email
{
    public partial class EmailProfileSignaturePageUserControl : MtUserControlBase
    {
        /// <summary>
        /// Set to true only while InitializeStart runs; the editor change handlers and the
        /// record-changed handler return early while it is set.
        /// </summary>
        private bool _initializing;
        private IContainer components;
        private MtTextBoxControl tbTextSig;
        private TXTextControl.TextControl tcTextControl;
        private ButtonBar tcButtonBar;
        private MtLabelTitle lblTextSig;
        private MtLabelTitle lblHtmlSig;
        private RadPanel pnlTextControlForBorder;
        private MtButton btnLink;
        
        public EmailProfileSignaturePageUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
            // The editor starts with the disabled background colour;
            // ChildVmOnChildRecordEditModeChanged switches it to the window colour when edit mode
            // turns on.
            tcTextControl.BackColor = CommonColors.ControlDisabledBkgColor;
        }

        private EmailProfileSignatureViewModel SourceVm { get; set; }
        private EmailProfileChildViewModel ChildVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            _initializing = true;
            
            // When the argument check fails, an error result is returned before any handler is
            // attached or the signature view model is created.
            if (!CheckArgs(args, typeof(EmailProfileChildViewModel)))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            ChildVm = (EmailProfileChildViewModel)args[0];
            ChildVm.OnRecordToEditChanged += ChildVm_OnRecordToEditChanged;
            ChildVm.OnChildRecordEditModeChanged += ChildVmOnChildRecordEditModeChanged;
            
            SourceVm = new EmailProfileSignatureViewModel(VmSvcPkg);
            btnLink.Click += BtnLink_Click;

            _initializing = false;
            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            // One-way binding, so the whole control is enabled only while ChildVm.IsEditMode is
            // true.
            BindingService.SetOneWay(this, "Enabled", ChildVm,
                () => ChildVm.IsEditMode);
            
            // Both editors use the same rule: a change marks the record's signature dirty only in
            // edit mode and outside initialization.
            tbTextSig.TextChanged += delegate
            {
                if (_initializing || !ChildVm.IsEditMode) 
                    return;
                    
                ChildVm.RecordToEdit.IsSignatureDirty = true;
            };
            
            tcTextControl.Changed += delegate
            {
                if (_initializing || !ChildVm.IsEditMode) 
                    return;
                    
                ChildVm.RecordToEdit.IsSignatureDirty = true;
            };
            
            tcTextControl.GotFocus += TcTextControlOnGotFocus;
            tcTextControl.LostFocus += TcTextControl_LostFocus;
            
            return new Ok();
        }

        public override bool SaveChanges()
        {
            // With no pending edit this returns true at once and never calls the signature view
            // model.
            if (!ChildVm.RecordToEdit.IsSignatureDirty)
                return true;
            
            // sig stored as html
            byte[] htmlBytes;
            // The editor content is serialized into HTML bytes, while the text box value is copied
            // as plain text.
            tcTextControl.Save(out htmlBytes, BinaryStreamType.HTMLFormat);
            
            SourceVm.EmailSignatureDto.HtmlSignature = htmlBytes;
            SourceVm.EmailSignatureDto.TextSignature = tbTextSig.Text;
            
            var emailProfileId = ChildVm.RecordToEdit.EmailProfileId;
            // If the save fails, the dirty flag stays set, so a later SaveChanges tries again.
            var success = SourceVm.SaveChanges(emailProfileId);
            
            // reset dirty flag
            if (success)
                ChildVm.RecordToEdit.IsSignatureDirty = false;

            return success;
        }

        public override void CancelChanges()
        {
            SourceVm.CancelChanges();
            // The editors are refilled from the reverted view model, discarding unsaved edits on
            // screen.
            ShowSignatures();
        }

        private void ChildVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            // The list clears the record before it selects the same row again (as after a delete).
            if (_initializing || ChildVm.RecordToEdit == null)
                return;
            
            // On error the result goes to the exception service and the editors keep showing the
            // previous signatures.
            var result = SourceVm.Initialize(this, new object[] {ChildVm.RecordToEdit});
            if (result.IsError)
                ExceptionSvc.HandleErrorResult(result);
            else
                ShowSignatures();
        }
        
        private void ChildVmOnChildRecordEditModeChanged(object sender, ListMaintEditModeChangedEventArgs e)
        {
            tcTextControl.BackColor = e.IsEditMode ? SystemColors.Window : CommonColors.ControlDisabledBkgColor;
        }

        public void ShowSignatures()
        {
            // Returns without change before InitializeStart has created SourceVm or before the
            // editor control has been created.
            if (SourceVm == null || !tcTextControl.Created) 
                return;

            tbTextSig.Text = SourceVm.EmailSignatureDto.TextSignature;
            
            var sig = SourceVm.EmailSignatureDto.HtmlSignature;
            // An empty or null HTML signature is not loaded; the editor is cleared instead.
            if (sig != null && sig.Length > 0)
                tcTextControl.Load(sig, BinaryStreamType.HTMLFormat);
            else
                tcTextControl.Text = string.Empty;
        }

        private void TcTextControl_LostFocus(object sender, EventArgs e)
        {
            // While the rich editor has focus the host dialog's accept button is off; leaving the
            // editor turns it back on.
            if (ParentForm is ViewDialogBase f)
                f.ToggleAcceptButton(true);
        }
        
        private void TcTextControlOnGotFocus(object sender, EventArgs e)
        {
            if (ParentForm is ViewDialogBase f)
                f.ToggleAcceptButton(false);
        }

        private void BtnLink_Click(object sender, EventArgs e)
        {
            // The hyperlink dialog is bound to the editor; the bookmark, file-selection and
            // current-document items are hidden before it is shown.
            using (var hyperLinkDialog = new HyperlinkDialog(tcTextControl))
            {
                hyperLinkDialog.TXITEM_BookmarkList.Visible = false;
                hyperLinkDialog.TXITEM_BookmarkListLabel.Visible = false;
                hyperLinkDialog.TXITEM_AutoGenerationBookmarks.Visible = false;
                
                var alternativeTemplatesCombo = hyperLinkDialog
                    .FindItem(HyperlinkDialog.DialogItem.AllowFieldNavigationCheckBox);
                // FindItem can return null, so the item is hidden only when it exists.
                if (alternativeTemplatesCombo != null)
                    alternativeTemplatesCombo.Visible = false;

                hyperLinkDialog.TXITEM_SelectFile.Visible = false;
                hyperLinkDialog.TXITEM_SelectedFile.Visible = false;
                hyperLinkDialog.TXITEM_CurrentDocument.Visible = false;

                hyperLinkDialog.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not during
            // finalization.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }
    }
}
