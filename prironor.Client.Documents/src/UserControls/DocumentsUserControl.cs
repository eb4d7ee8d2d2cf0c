/*
 * Hosts a text-editing control with a document-type dropdown and a print progress bar, and turns
 * menu and document messages into calls on DocumentsViewModel. InitializeStart must initialize
 * ucTextControl in edit mode before the view model is created around it. Printing shows a print
 * setup dialog first. It then prints per record asynchronously when the document has merge fields,
 * or generically otherwise. Progress updates are routed to the UI thread.
 */
using prironor.Client.Common.Helpers;
using prironor.Client.Common.UserControls.TextControl;
using prironor.Client.Documents.ViewModels;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Messages;
using prironor.Shared.DTOs.Documents;
using prironor.Shared.Messages.Menu;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace prironor.Client.Documents.UserControls
{
   public class DocumentsUserControl : MtUserControlBase
   {
      #region controls
      private IContainer components = null;
      private TextControlUserControl ucTextControl;
      private MtLabelTitle lblDocumentType;
      private MtComboBox ddDocumentType;
      private RadProgressBar progressBar;
      #endregion

      #region init
      public DocumentsUserControl()
      {
         InitializeComponent();

         // register for messages
         Messenger.Default.Register<ActionInsertFieldMessage>(this, MessageToken.DocumentControl, ProcessActionInsertFieldMessage);
         // These registrations carry the DocumentControl token and only receive messages sent with
         // it; the ones after them receive untokened sends.
         Messenger.Default.Register<ActionPrintRecordMessage>(this, MessageToken.DocumentControl, ProcessActionPrintRecordMessage);
         Messenger.Default.Register<ActionSaveRecordMessage>(this, MessageToken.DocumentControl, ProcessActionSaveRecordMessage);
         Messenger.Default.Register<ActionSaveAsRecordMessage>(this, MessageToken.DocumentControl, ProcessActionSaveAsRecordMessage);
         Messenger.Default.Register<ActionDocumentPageSetupMessage>(this, MessageToken.DocumentControl, ProcessActionDocumentPageSetupMessage);
         // subscribe to document menu messages
         Messenger.Default.Register<ActionAddDocumentMessage>(this, ProcessActionAddDocumentMessage);
         Messenger.Default.Register<ActionDeleteDocumentMessage>(this, ProcessActionDeleteDocumentMessage);
         Messenger.Default.Register<ActionOpenDocumentMessage>(this, ProcessActionOpenDocumentMessage);
         //subscribe to document field list closed message
         Messenger.Default.Register<DocumentFieldListClosedMessage>(this, ProcessDocumentFieldListClosedMessage);
         //subscribe to document record count changed message
         Messenger.Default.Register<DocumentRecordCountChangedMessage>(this, ProcessDocumentRecordCountChangedMessage);
      }

      /// <summary>
      /// The text control is initialized first because the view model is constructed with it. Any
      /// error returns before the view model exists, and tooltips are only set on success.
      /// </summary>
      protected override IResult InitializeStart(object[] args)
      {
         // call parent method initialize
         IResult result = ucTextControl.Initialize(ParentForm, TextControlMode.Edit);
         if (result.IsError)
         {
            return result;
         }

         // Create SourceViewModel
         SourceVm = new DocumentsViewModel(VmSvcPkg, ucTextControl);
         result = SourceVm.Initialize(this);
         if (result.IsError)
         {
            return result;
         }

         SetupTooltips();
         return new Ok();
      }


      /// <summary>
      /// Enabled follows IsDocumentTypeEnabled one way. DisplayMember is set before DataSource so
      /// items show that property from the start. SelectedValue is two-way and updates the view
      /// model on change.
      /// </summary>
      protected override IResult InitializeDataBindings()
      {
         //configure bindings to the dto
         BindingService.SetOneWay(ddDocumentType, "Enabled", SourceVm, () => SourceVm.IsDocumentTypeEnabled);
         ddDocumentType.DisplayMember = "DisplayValueProperty";
         BindingService.Set(ddDocumentType, "DataSource", SourceVm, () => SourceVm.DocumentTypeList, DataSourceUpdateMode.OnPropertyChanged, true);
         BindingService.Set(ddDocumentType, "SelectedValue", SourceVm, () => SourceVm.SelectedDocumentType, DataSourceUpdateMode.OnPropertyChanged, true);

         return new Ok();
      }
      #endregion

      #region public properties
      private DocumentsViewModel SourceVm { get; set; } = default!;
      #endregion

      #region public methods
      /// <summary>
      /// Return the active document dto
      /// used by external libs that need to add a document record
      /// to use this: First we Open a document so we have the reference, then we call it, then save it
      /// </summary>
      /// <returns></returns>
      public DocumentDto GetActiveDocument()
      {
         // Print treats a null ActiveDocument as no document open, so callers should expect null
         // too.
         return SourceVm.ActiveDocument;
      }
      #endregion

      #region private methods

      private void ProcessActionAddDocumentMessage(ActionAddDocumentMessage msg)
      {
         SourceVm.AddDocument();
      }

      private void ProcessActionDeleteDocumentMessage(ActionDeleteDocumentMessage msg)
      {
         SourceVm.DeleteDocument();
      }

      private void ProcessActionInsertFieldMessage(ActionInsertFieldMessage msg)
      {
         SourceVm.ShowFields();
      }


      private void ProcessDocumentFieldListClosedMessage(DocumentFieldListClosedMessage msg)
      {
         // Closing the field list re-enables the show-fields state with true.
         Messenger.Default.Send(new ShowFieldsStateChangeMessage(true));
      }


      private void ProcessDocumentRecordCountChangedMessage(DocumentRecordCountChangedMessage msg)
      {
         // The count arrives untokened from the record list grid, which sends its row count and 0
         // when cleared.
         SourceVm.SetRecordCount(msg.RecordCount);
      }


      private void ProcessActionDocumentPageSetupMessage(ActionDocumentPageSetupMessage msg)
      {
         SourceVm.ShowPageSetup();
      }

      private void ProcessActionOpenDocumentMessage(ActionOpenDocumentMessage msg)
      {
         // External files go through LoadExternalDocument; anything else opens through the view
         // model's own OpenDocument.
         if (msg.IsExternalFile)
         {
            SourceVm.LoadExternalDocument();
         }
         else
         {
            SourceVm.OpenDocument();
         }
      }

      private void ProcessActionPrintRecordMessage(ActionPrintRecordMessage msg)
      {
         Print();
      }


      private async void Print()
      {
         // Resetting hides any bar left over from a previous print before the null check can
         // return.
         ResetProgressBar();
         if (SourceVm.ActiveDocument == null)
         {
            Messenger.Default.Send(new NotificationWarningMessage("No active document."));
            return;
         }

         // display the print setup dialog via TxTextControl
         using (PrintSetupHelper setupHelper = new())
         {
            // Cancel stops printing. The helper is disposed when the using block ends, before any
            // printing starts.
            if (setupHelper.ShowDialog(true, true, true, true) == DialogResult.Cancel)
            {
               return;
            }
         }

         IResult result;
         // Merge fields mean per-record personalized output, with UpdateProgressBar as the
         // progress callback; without them a single synchronous generic print is done.
         if (ucTextControl.MergeFieldCount > 0)
         {
            // ConfigureAwait(false) lets the rest of Print continue off the UI thread, which is
            // why progress updates go through ChangeUiThread.
            result = await SourceVm.PrintPersonalizedAsync(UpdateProgressBar).ConfigureAwait(false);
         }
         else
         {
            result = SourceVm.PrintGeneric();
         }
         
         // Cancel is checked before error so a cancelled print ends silently.
         if (result.IsCancel)
         {
            return;
         }
         if (result.IsError)
         {
            ExceptionSvc.HandleErrorResult(result);
         }
      }

      private void ProcessActionSaveRecordMessage(ActionSaveRecordMessage msg)
      {
         SourceVm.SaveDocument();
      }


      private void ProcessActionSaveAsRecordMessage(ActionSaveAsRecordMessage msg)
      {
         SourceVm.SaveDocumentAs();
      }


      private void SetupTooltips()
      {
         // The tooltip text describes when the document type can no longer be changed, which
         // IsDocumentTypeEnabled controls through the binding.
         ddDocumentType.ToolTipText = "Controls the type of records that can be retrieved on the Record List, for use with embedded fields." + Environment.NewLine
                                    + "This cannot be changed once records have been retrieved, or the document has been saved.";
      }


      private void ResetProgressBar()
      {
         ChangeUiThread(() =>
         {
            progressBar.Value1 = 0;
            progressBar.Visible = false;
         });
      }

      /// <summary>
      /// Visibility is applied first, so the value is only written when the new state is visible.
      /// Maximum is only reassigned when it differs. The value is clamped, so maxValue 10 with
      /// currentValue 12 sets Value1 to 10.
      /// </summary>
      private void UpdateProgressBar(int maxValue, int currentValue, bool isVisible)
      {
         ChangeUiThread(() =>
         {
            progressBar.Visible = isVisible;

            if (maxValue != progressBar.Maximum)
            {
               progressBar.Maximum = maxValue;
            }
            if (progressBar.Visible)
            {
               currentValue = Math.Min(currentValue, progressBar.Maximum);
               progressBar.Value1 = currentValue;
            }
         });
      }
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
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(DocumentsUserControl));
         ucTextControl = new TextControlUserControl();
         lblDocumentType = new MtLabelTitle();
         ddDocumentType = new MtComboBox();
         progressBar = new RadProgressBar();
         ((ISupportInitialize)lblDocumentType).BeginInit();
         ((ISupportInitialize)ddDocumentType).BeginInit();
         ((ISupportInitialize)progressBar).BeginInit();
         SuspendLayout();
         // 
         // ucTextControl
         // 
         ucTextControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         ucTextControl.FileReferences = (List<string>)resources.GetObject("ucTextControl.FileReferences");
         ucTextControl.IsDirty = false;
         ucTextControl.Location = new Point(0, 36);
         ucTextControl.Name = "ucTextControl";
         ucTextControl.Size = new Size(747, 303);
         ucTextControl.TabIndex = 0;
         // 
         // lblDocumentType
         // 
         lblDocumentType.AutoSize = false;
         lblDocumentType.Location = new Point(4, 4);
         lblDocumentType.Name = "lblDocumentType";
         lblDocumentType.Size = new Size(94, 18);
         lblDocumentType.TabIndex = 1;
         lblDocumentType.Text = "Document Type";
         lblDocumentType.ThemeName = "ControlDefault";
         lblDocumentType.ToolTipText = null;
         // 
         // ddDocumentType
         // 
         ddDocumentType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
         ddDocumentType.AutoSize = false;
         ddDocumentType.DefaultItemsCountInDropDown = 20;
         ddDocumentType.Disabled = false;
         ddDocumentType.DropDownAnimationEnabled = true;
         ddDocumentType.Location = new Point(104, 4);
         ddDocumentType.MaxDropDownItems = 20;
         ddDocumentType.Name = "ddDocumentType";
         ddDocumentType.Size = new Size(156, 20);
         ddDocumentType.TabIndex = 2;
         ddDocumentType.ThemeName = "ControlDefault";
         ddDocumentType.ToolTipText = null;
         // 
         // progressBar
         // 
         progressBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         progressBar.Location = new Point(0, 341);
         progressBar.Name = "progressBar";
         progressBar.Size = new Size(747, 10);
         progressBar.Step = 1;
         progressBar.TabIndex = 29;
         progressBar.ThemeName = "ControlDefault";
         progressBar.Visible = false;
         // 
         // DocumentsUserControl
         // 
         AutoScaleDimensions = new SizeF(6F, 13F);
         AutoScaleMode = AutoScaleMode.None;
         Controls.Add(progressBar);
         Controls.Add(ddDocumentType);
         Controls.Add(lblDocumentType);
         Controls.Add(ucTextControl);
         Name = "DocumentsUserControl";
         Size = new Size(747, 353);
         ((ISupportInitialize)lblDocumentType).EndInit();
         ((ISupportInitialize)ddDocumentType).EndInit();
         ((ISupportInitialize)progressBar).EndInit();
         ResumeLayout(false);
      }
      #endregion
   }
}
