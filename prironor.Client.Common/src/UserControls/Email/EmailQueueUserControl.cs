/*
 * Shows the email send queues in one grid and the messages of the selected queue in a second grid,
 * and passes all data and actions to an EmailQueueViewModel. InitializeStart resolves the mail and
 * cancel-token services through MEF, then builds and initializes the view model. Only after that
 * succeeds does it hook the stop events, create the grid columns and wire the buttons and context
 * menus. InitializeDataBindings then ties the grids, the include-sent toggle and the button
 * Enabled states to view model properties, and its lambdas read SourceVm, so it needs
 * InitializeStart to have set it. Selection changes, clicks, menu items and the queue-finished
 * message all call into that one view model, which holds the shared state.
 */
using prironor.Client.Common.ViewModels.Email;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Email;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.UserControls.Email
{
    public class EmailQueueUserControl
        : MtUserControlBase
    {

        public EmailQueueUserControl()
        {
            this.InitializeComponent();

            this.SetTransparentBackground();

            // The registration is made in the constructor, before InitializeStart creates
            // SourceVm, so the handler dereferences a view model that exists only after
            // initialization succeeds.
            Messenger.Default.Register<EmailQueueFinishedMessage>(this, ProcessEmailQueueFinishedMessage);
        }

        /// <summary>
        /// Assigned once in InitializeStart. Every handler in this control reads it, so it is null
        /// until then.
        /// </summary>
        private EmailQueueViewModel SourceVm { get; set; }

        /// <summary>
        /// Returns the view model's error result unchanged when Initialize fails, and Ok once
        /// everything is wired.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            // Both services come from the MEF container each time this runs, and the view model
            // also gets this control's VmSvcPkg.
            var svc = MefService.GetExportedValue<ISendMailService>();
            var ctsvc = MefService.GetExportedValue<ICancelTokenService>();
            this.SourceVm = new EmailQueueViewModel(this.VmSvcPkg, svc, ctsvc);

            // If view model initialization fails, the method returns before the stop events are
            // hooked up, the grids are given columns and the buttons and menus are wired.
            var result = SourceVm.Initialize(this);
            if (result.IsError)
            {
                return result;
            }

            // Stopping a queue puts the form into a busy state, and only OnQueueStopped takes it
            // out again, so every stop that raises the first event must also raise the second.
            this.SourceVm.OnQueueStopping += (b, e) =>
            {
                this.SetFormBusy(true, true);
            };

            this.SourceVm.OnQueueStopped += (b, e) =>
            {
                this.SetFormBusy(false, false);
            };

            // Grid columns are created here, after the view model exists, but they take their
            // layout only from the two DTO types, not from bound data.
            this.SetupGrids();

            this.SetupButtons();

            this.SetupContextMenu();

            return new Ok();
        }

        /// <summary>
        /// The grids and the toggle use Set, while the button Enabled states use SetOneWay. Each
        /// property is named through a lambda on SourceVm rather than a string.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {

            //// Queue grid data
            BindingService.Set(this.gvQueues, "DataSource", SourceVm, () => SourceVm.EmailQueueList);

            //// selection changed
            this.gvQueues.SelectionChanged += (b, e) =>
            {
                // The selected rows are handed to the view model, which decides from them what the
                // message list shows and which buttons are enabled.
                this.SourceVm.ListSelectionChanged(EmailQueueGridType.Queues, this.gvQueues.SelectedRows);
            };


            //// Message grid
            BindingService.Set(this.gvMessages, "DataSource", SourceVm, () => SourceVm.MessageList);

            //// selection changed
            this.gvMessages.SelectionChanged += (b, e) =>
            {
                // The message grid allows several selected rows, so SelectedRows here can hold
                // more than one entry. The Messages grid type lets the view model tell this source
                // from the queue grid.
                this.SourceVm.ListSelectionChanged(EmailQueueGridType.Messages, this.gvMessages.SelectedRows);
            };

            //// Toggle Include Sent Messages
            BindingService.Set(this.tgShowSent, "Value", SourceVm, () => SourceVm.IsIncludeSent);

            //// Buttons

            BindingService.SetOneWay(btnDeleteQueue, "Enabled", SourceVm, () => SourceVm.IsDeleteQueueEnabled);
            // These bindings are one-way: the view model sets the Enabled state and the buttons
            // never write it back.
            BindingService.SetOneWay(btnDeleteMessage, "Enabled", SourceVm, () => SourceVm.IsDeleteMessagesEnabled);

            BindingService.SetOneWay(btnStartQueue, "Enabled", SourceVm, () => SourceVm.IsPlayEnabled);
            BindingService.SetOneWay(btnStopQueue, "Enabled", SourceVm, () => SourceVm.IsStopEnabled);

            return new Ok();

        }

        /// <summary>
        /// The designer turns AutoGenerateColumns off on both grids, so without these CreateColumns
        /// calls the bound lists would show no columns.
        /// </summary>
        private void SetupGrids()
        {
            this.gvQueues.CreateColumns<EmailQueueViewDto>();
            // The queue grid allows a single selection, so the message list and the
            // unsent-recipient menu act on one queue at a time; the message grid allows several
            // rows for deletion and for new emails.
            this.gvQueues.MultiSelect = false;

            this.gvMessages.CreateColumns<EmailQueueViewMessageDto>();
            this.gvMessages.MultiSelect = true;
        }

        /// <summary>
        /// Each image set here replaces the one the designer loaded from resources. Each security
        /// keyword set here replaces the designer's NONE. btnShowEmail and btnRefreshQueues keep
        /// NONE.
        /// </summary>
        private void SetupButtons()
        {
            // Despite its "Show Email" caption, this button only reloads the message list for the
            // current queue selection.
            this.btnShowEmail.ClickSecure += (b, e) =>
            {
                SourceVm.RefreshMessages();
            };
            this.btnShowEmail.ToolTipText = "Refresh the list of messages in the selected queue.";


            // The 24-pixel image from the shared Images class overrides the resource image
            // assigned in InitializeComponent.
            btnDeleteQueue.Image = Images.ButtonDelete24;
            btnDeleteQueue.ToolTipText = "Delete";
            btnDeleteQueue.ClickSecure += (b, e) =>
            {
                SourceVm.DeleteSelectedQueue();
            };
            // Both delete buttons use the same security key, which replaces the one assigned by
            // the designer.
            btnDeleteQueue.SecurityKeyword = SecurityKey.DEL_EMAIL_MSG;


            btnDeleteMessage.Image = Images.ButtonDelete24;
            btnDeleteMessage.ToolTipText = "Delete";
            btnDeleteMessage.ClickSecure += (b, e) =>
            {
                SourceVm.DeleteSelectedMessages();
            };
            btnDeleteMessage.SecurityKeyword = SecurityKey.DEL_EMAIL_MSG;



            btnStartQueue.Image = Images.ButtonPlay24;
            btnStartQueue.ClickSecure += (b, e) =>
            {
                // Which buttons are clickable is governed only by the IsPlayEnabled and
                // IsStopEnabled bindings.
                SourceVm.StartSelectedQueue();
            };
            btnStartQueue.ToolTipText = "Start processing email in the selected queue.";
            // The start and stop buttons use a security key different from the delete buttons.
            btnStartQueue.SecurityKeyword = SecurityKey.DO_SEND_EMAIL;


            btnStopQueue.Image = Images.ButtonStop24;
            btnStopQueue.ClickSecure += (b, e) =>
            {
                SourceVm.StopSelectedQueue();
            };
            btnStopQueue.ToolTipText = "Stop processing the selected queue.";
            btnStopQueue.SecurityKeyword = SecurityKey.DO_SEND_EMAIL;

            // No security keyword is set for this button, so it keeps the designer's NONE.
            btnRefreshQueues.Image = Images.ButtonRefresh24;
            btnRefreshQueues.ToolTipText = "Refresh the list.";
            btnRefreshQueues.ClickSecure += (b, e) =>
            {
                SourceVm.RefreshQueues();
            };

        }



        /// <summary>
        /// Posted through the messenger when a queue finishes, so the view model can update its
        /// queue state.
        /// </summary>
        private void ProcessEmailQueueFinishedMessage(EmailQueueFinishedMessage obj)
        {
            // The message argument is not read, so any EmailQueueFinishedMessage triggers
            // SetQueueFinished, whichever queue it came from.
            this.SourceVm.SetQueueFinished();
        }

        /// <summary>
        /// The item on the message grid acts on the selected messages, and the item on the queue
        /// grid acts on the single selected queue.
        /// </summary>
        private void SetupContextMenu()
        {
            //// Create context menu for messages gridd.
            var newEmail = new RadMenuItem("Create a new email for selected recipients");
            newEmail.Click += (b, e) =>
            {
                // No rows are passed, so the view model works from state it already holds, which
                // the SelectionChanged handlers keep current.
                this.SourceVm.CreateEmailFromSelected();
            };
            this.gvMessages.GetContextMenu().Items.Add(newEmail);
            this.gvMessages.ActivateContextMenu();
            //// Make sure to unsibscribe and resubscribe. In case this was called before.
            this.gvMessages.ContextMenuOpening -= GvMessages_ContextMenuOpening;
            // The remove-then-add pair leaves exactly one subscription of this handler, however
            // many times this method runs.
            this.gvMessages.ContextMenuOpening += GvMessages_ContextMenuOpening;

            //// Also create a context menu option in the parent grid for any recipients that were NOT sent.
            newEmail = new RadMenuItem("Create new email for un-sent recipients");
            newEmail.Click += (b, e) =>
            {
                // Like the message-grid item, this passes nothing and relies on the selection the
                // view model received from the queue grid.
                this.SourceVm.CreateEmailForUnsent();
            };
            this.gvQueues.GetContextMenu().Items.Add(newEmail);
            this.gvQueues.ActivateContextMenu();
            //// Make sure to unsibscribe and resubscribe. In case this was called before.
            this.gvQueues.ContextMenuOpening -= GvQueues_ContextMenuOpening;
            this.gvQueues.ContextMenuOpening += GvQueues_ContextMenuOpening;

        }


        /// <summary>
        /// Cancelling the opening event hides both the menu and its item, so CreateEmailForUnsent
        /// is not offered while nothing is selected.
        /// </summary>
        private void GvQueues_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            //// If no row is selected, do not show the context menu.
            if (this.gvQueues.IsNoRowSelected) { e.Cancel = true; }
        }

        /// <summary>
        /// With MultiSelect on, the menu opens as soon as at least one message row is selected.
        /// </summary>
        private void GvMessages_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            //// If no row is selected, do not show the context menu.
            if (this.gvMessages.IsNoRowSelected) { e.Cancel = true; }
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the messenger registration made in the
            // constructor is not released in this method.
            if (disposing && components != null)
                components.Dispose();
            // The base class disposes the child controls added to Controls, including both grids
            // and all buttons.
            base.Dispose(disposing);
        }

        // This method is required for  Win Form Designer support - do not modify.

        private void InitializeComponent()
        {
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmailQueueUserControl));
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition2 = new Telerik.WinControls.UI.TableViewDefinition();
            this.gvMessages = new prironor.Shared.CustomControls.MtGrid();
            this.tgShowSent = new prironor.Shared.CustomControls.MtToggle();
            this.lblShowSent = new prironor.Shared.CustomControls.MtLabel();
            this.btnDeleteQueue = new prironor.Shared.CustomControls.MtImageButton();
            this.gvQueues = new prironor.Shared.CustomControls.MtGrid();
            this.btnDeleteMessage = new prironor.Shared.CustomControls.MtImageButton();
            this.btnStopQueue = new prironor.Shared.CustomControls.MtImageButton();
            this.btnStartQueue = new prironor.Shared.CustomControls.MtImageButton();
            this.lblQueues = new prironor.Shared.CustomControls.MtLabelTitle();
            this.btnShowEmail = new prironor.Shared.CustomControls.MtButton();
            this.btnRefreshQueues = new prironor.Shared.CustomControls.MtImageButton();
            this.lblMessageList = new prironor.Shared.CustomControls.MtLabelTitle();
            ((System.ComponentModel.ISupportInitialize)(this.gvMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMessages.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowSent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowSent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteQueue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvQueues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvQueues.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStopQueue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStartQueue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblQueues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRefreshQueues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMessageList)).BeginInit();
            this.SuspendLayout();
            // 
            // gvMessages
            // 
            this.gvMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvMessages.Location = new System.Drawing.Point(8, 238);
            // 
            // 
            // 
            this.gvMessages.MasterTemplate.AllowAddNewRow = false;
            this.gvMessages.MasterTemplate.AllowCellContextMenu = false;
            this.gvMessages.MasterTemplate.AllowColumnChooser = false;
            this.gvMessages.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvMessages.MasterTemplate.AllowDeleteRow = false;
            this.gvMessages.MasterTemplate.AllowDragToGroup = false;
            this.gvMessages.MasterTemplate.AllowEditRow = false;
            this.gvMessages.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gvMessages.MasterTemplate.AutoGenerateColumns = false;
            this.gvMessages.MasterTemplate.ShowFilteringRow = false;
            this.gvMessages.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvMessages.Name = "gvMessages";
            this.gvMessages.ShowGroupPanel = false;
            this.gvMessages.Size = new System.Drawing.Size(709, 169);
            this.gvMessages.TabIndex = 2;
            this.gvMessages.ThemeName = "ControlDefault";
            // 
            // tgShowSent
            // 
            this.tgShowSent.AllowAnimation = false;
            this.tgShowSent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tgShowSent.Disabled = false;
            this.tgShowSent.Location = new System.Drawing.Point(661, 413);
            this.tgShowSent.Name = "tgShowSent";
            this.tgShowSent.OffText = "NO";
            this.tgShowSent.OnText = "YES";
            this.tgShowSent.Size = new System.Drawing.Size(50, 20);
            this.tgShowSent.SwitchElasticity = 0.2D;
            this.tgShowSent.TabIndex = 3;
            this.tgShowSent.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgShowSent.ToolTipText = null;
            // 
            // lblShowSent
            // 
            this.lblShowSent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblShowSent.AutoSize = false;
            this.lblShowSent.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblShowSent.Location = new System.Drawing.Point(516, 413);
            this.lblShowSent.Name = "lblShowSent";
            this.lblShowSent.Size = new System.Drawing.Size(139, 20);
            this.lblShowSent.TabIndex = 7;
            this.lblShowSent.Text = "Include Sent Messages";
            this.lblShowSent.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblShowSent.ThemeName = "ControlDefault";
            this.lblShowSent.ToolTipText = null;
            // 
            // btnDeleteQueue
            // 
            this.btnDeleteQueue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteQueue.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnDeleteQueue.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteQueue.Image")));
            this.btnDeleteQueue.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDeleteQueue.Location = new System.Drawing.Point(9, 153);
            this.btnDeleteQueue.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnDeleteQueue.Name = "btnDeleteQueue";
            this.btnDeleteQueue.RootElement.EnableBorderHighlight = false;
            this.btnDeleteQueue.RootElement.EnableFocusBorder = false;
            this.btnDeleteQueue.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnDeleteQueue.Size = new System.Drawing.Size(27, 27);
            this.btnDeleteQueue.TabIndex = 3;
            this.btnDeleteQueue.TabStop = false;
            this.btnDeleteQueue.Text = "mtImageButton2";
            this.btnDeleteQueue.ThemeName = "ControlDefault";
            this.btnDeleteQueue.ToolTipText = "";
            // 
            // gvQueues
            // 
            this.gvQueues.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvQueues.Location = new System.Drawing.Point(9, 39);
            // 
            // 
            // 
            this.gvQueues.MasterTemplate.AllowAddNewRow = false;
            this.gvQueues.MasterTemplate.AllowCellContextMenu = false;
            this.gvQueues.MasterTemplate.AllowColumnChooser = false;
            this.gvQueues.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvQueues.MasterTemplate.AllowDeleteRow = false;
            this.gvQueues.MasterTemplate.AllowDragToGroup = false;
            this.gvQueues.MasterTemplate.AllowEditRow = false;
            this.gvQueues.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gvQueues.MasterTemplate.AutoGenerateColumns = false;
            this.gvQueues.MasterTemplate.ShowFilteringRow = false;
            this.gvQueues.MasterTemplate.ViewDefinition = tableViewDefinition2;
            this.gvQueues.Name = "gvQueues";
            this.gvQueues.ShowGroupPanel = false;
            this.gvQueues.Size = new System.Drawing.Size(708, 109);
            this.gvQueues.TabIndex = 0;
            this.gvQueues.ThemeName = "ControlDefault";
            // 
            // btnDeleteMessage
            // 
            this.btnDeleteMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteMessage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteMessage.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnDeleteMessage.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteMessage.Image")));
            this.btnDeleteMessage.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDeleteMessage.Location = new System.Drawing.Point(9, 412);
            this.btnDeleteMessage.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnDeleteMessage.Name = "btnDeleteMessage";
            this.btnDeleteMessage.RootElement.EnableBorderHighlight = false;
            this.btnDeleteMessage.RootElement.EnableFocusBorder = false;
            this.btnDeleteMessage.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnDeleteMessage.Size = new System.Drawing.Size(27, 27);
            this.btnDeleteMessage.TabIndex = 5;
            this.btnDeleteMessage.TabStop = false;
            this.btnDeleteMessage.Text = "mtImageButton2";
            this.btnDeleteMessage.ThemeName = "ControlDefault";
            this.btnDeleteMessage.ToolTipText = "";
            // 
            // btnStopQueue
            // 
            this.btnStopQueue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStopQueue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStopQueue.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnStopQueue.Image = ((System.Drawing.Image)(resources.GetObject("btnStopQueue.Image")));
            this.btnStopQueue.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnStopQueue.Location = new System.Drawing.Point(661, 153);
            this.btnStopQueue.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnStopQueue.Name = "btnStopQueue";
            this.btnStopQueue.RootElement.EnableBorderHighlight = false;
            this.btnStopQueue.RootElement.EnableFocusBorder = false;
            this.btnStopQueue.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnStopQueue.Size = new System.Drawing.Size(27, 27);
            this.btnStopQueue.TabIndex = 4;
            this.btnStopQueue.TabStop = false;
            this.btnStopQueue.Text = "mtImageButton2";
            this.btnStopQueue.ThemeName = "ControlDefault";
            this.btnStopQueue.ToolTipText = "";
            // 
            // btnStartQueue
            // 
            this.btnStartQueue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStartQueue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStartQueue.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnStartQueue.Image = ((System.Drawing.Image)(resources.GetObject("btnStartQueue.Image")));
            this.btnStartQueue.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnStartQueue.Location = new System.Drawing.Point(690, 153);
            this.btnStartQueue.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnStartQueue.Name = "btnStartQueue";
            this.btnStartQueue.RootElement.EnableBorderHighlight = false;
            this.btnStartQueue.RootElement.EnableFocusBorder = false;
            this.btnStartQueue.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnStartQueue.Size = new System.Drawing.Size(27, 27);
            this.btnStartQueue.TabIndex = 5;
            this.btnStartQueue.TabStop = false;
            this.btnStartQueue.Text = "mtImageButton2";
            this.btnStartQueue.ThemeName = "ControlDefault";
            this.btnStartQueue.ToolTipText = "";
            // 
            // lblQueues
            // 
            this.lblQueues.AutoSize = false;
            this.lblQueues.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQueues.Location = new System.Drawing.Point(10, 15);
            this.lblQueues.Name = "lblQueues";
            this.lblQueues.Size = new System.Drawing.Size(100, 18);
            this.lblQueues.TabIndex = 16;
            this.lblQueues.Text = "Queues";
            this.lblQueues.ThemeName = "ControlDefault";
            this.lblQueues.ToolTipText = null;
            // 
            // btnShowEmail
            // 
            this.btnShowEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.btnShowEmail.CausesValidation = false;
            this.btnShowEmail.Disabled = false;
            this.btnShowEmail.Hidden = false;
            this.btnShowEmail.Location = new System.Drawing.Point(311, 154);
            this.btnShowEmail.Name = "btnShowEmail";
            this.btnShowEmail.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnShowEmail.Size = new System.Drawing.Size(110, 24);
            this.btnShowEmail.TabIndex = 1;
            this.btnShowEmail.Text = "Show Email";
            this.btnShowEmail.ThemeName = "ControlDefault";
            this.btnShowEmail.ToolTipText = "";
            // 
            // btnRefreshQueues
            // 
            this.btnRefreshQueues.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshQueues.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefreshQueues.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnRefreshQueues.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshQueues.Image")));
            this.btnRefreshQueues.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRefreshQueues.Location = new System.Drawing.Point(690, 7);
            this.btnRefreshQueues.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnRefreshQueues.Name = "btnRefreshQueues";
            this.btnRefreshQueues.RootElement.EnableBorderHighlight = false;
            this.btnRefreshQueues.RootElement.EnableFocusBorder = false;
            this.btnRefreshQueues.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnRefreshQueues.Size = new System.Drawing.Size(27, 27);
            this.btnRefreshQueues.TabIndex = 17;
            this.btnRefreshQueues.TabStop = false;
            this.btnRefreshQueues.ThemeName = "ControlDefault";
            this.btnRefreshQueues.ToolTipText = "";
            // 
            // lblMessageList
            // 
            this.lblMessageList.AutoSize = false;
            this.lblMessageList.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageList.Location = new System.Drawing.Point(8, 214);
            this.lblMessageList.Name = "lblMessageList";
            this.lblMessageList.Size = new System.Drawing.Size(188, 18);
            this.lblMessageList.TabIndex = 18;
            this.lblMessageList.Text = "Messages in Queue";
            this.lblMessageList.ThemeName = "ControlDefault";
            this.lblMessageList.ToolTipText = null;
            // 
            // EmailQueueUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblMessageList);
            this.Controls.Add(this.btnRefreshQueues);
            this.Controls.Add(this.btnShowEmail);
            this.Controls.Add(this.lblQueues);
            this.Controls.Add(this.btnStartQueue);
            this.Controls.Add(this.btnStopQueue);
            this.Controls.Add(this.btnDeleteMessage);
            this.Controls.Add(this.gvQueues);
            this.Controls.Add(this.btnDeleteQueue);
            this.Controls.Add(this.lblShowSent);
            this.Controls.Add(this.tgShowSent);
            this.Controls.Add(this.gvMessages);
            this.Name = "EmailQueueUserControl";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(725, 447);
            ((System.ComponentModel.ISupportInitialize)(this.gvMessages.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMessages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowSent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowSent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteQueue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvQueues.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvQueues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStopQueue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStartQueue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblQueues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRefreshQueues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMessageList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// InitializeComponent never assigns this container, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Neither grid is filled directly. Their rows come only through the DataSource bindings to
        /// MessageList and EmailQueueList.
        /// </summary>
        private MtGrid gvMessages;
        /// <summary>
        /// Its Value is bound to IsIncludeSent, so flipping it changes the view model property
        /// rather than any grid.
        /// </summary>
        private MtToggle tgShowSent;
        private MtLabel lblShowSent;
        private MtImageButton btnDeleteQueue;
        /// <summary>
        /// Its single selected row is what the queue context menu and the queue buttons act on.
        /// </summary>
        private MtGrid gvQueues;
        private MtImageButton btnDeleteMessage;
        private MtImageButton btnStopQueue;
        private MtImageButton btnStartQueue;
        private MtLabelTitle lblQueues;
        /// <summary>
        /// A plain MtButton with a text caption, unlike the image buttons around it.
        /// </summary>
        private MtButton btnShowEmail;
        private MtImageButton btnRefreshQueues;
        private MtLabelTitle lblMessageList;
    }
}
