/*
 * Provides the form for removing email addresses, either a single address typed in or a text file
 * of addresses, with an option to move them to comments along with extra comment text.
 * InitializeStart takes the host's save/close button bar, creates the view model with a directory
 * service resolved through MEF, and then wires the buttons. The data bindings tie every input to
 * the view model's SettingsDto and link the Save button's Enabled state to its IsDirty flag.
 * SaveChanges and CancelChanges pass on to the view model, and saving only happens once validation
 * passes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Email;
using prironor.Mef;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;

namespace prironor.Client.Common.UserControls.Email
{
    [Export]
    public class RemoveEmailAddressUserControl : MtUserControlBase
    {
        /// <summary>
        /// Comes from the caller as args[0]; its SaveButton follows SettingsDto.IsDirty, and its
        /// cancel caption changes whenever the view model reports an edit-mode change.
        /// </summary>
        private SaveCloseUserControl _buttonBar;
        private System.ComponentModel.IContainer components;
        private prironor.Shared.CustomControls.MtLabel lblSpecificAddress;
        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtLabel lblFile;
        private prironor.Shared.CustomControls.MtTextBoxControl tbEmailAddress;
        private prironor.Shared.CustomControls.MtTextBoxControl tbFileName;
        private prironor.Shared.CustomControls.MtImageButtonField btnChooseFile;
        private prironor.Shared.CustomControls.MtToggle tgMoveToComments;
        private prironor.Shared.CustomControls.MtLabel lblMoveToComments;
        private prironor.Shared.CustomControls.MtTextBoxControl tbCommentText;
        private prironor.Shared.CustomControls.MtLabelTitle lblCommentText;
        private prironor.Shared.UserControls.LoadStoredCommentButton btnStoredComment;
        private prironor.Shared.CustomControls.MtLabelTitle lblResultText;

        public RemoveEmailAddressUserControl()
        {
            this.InitializeComponent();
            this.SetTransparentBackground();
        }

        /// <summary>
        /// Stays null until InitializeStart succeeds, and the bindings and button handlers read it.
        /// </summary>
        private RemoveEmailAddressViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            // If the argument list does not match the single expected type, an error result is
            // returned before any field is set.
            if (!this.CheckArgs(args, new Type[] { typeof(SaveCloseUserControl) }))
            {
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }

            this._buttonBar = (SaveCloseUserControl)args[0];

            // Import the Directory Service through Mef.
            IDirectoryService directorySvc = MefService.GetExportedValue<IDirectoryService>();

            this.SourceVm = new RemoveEmailAddressViewModel(this.VmSvcPkg, directorySvc);
            // A failed view model initialization returns early, so SetupButtons and SetupTooltips
            // never run and no handlers are attached.
            IResult result = this.SourceVm.Initialize(this);
            if (result.IsError) { return result; }

            this.SetupButtons();
            this.SetupTooltips();

            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            // Bound to the view model itself rather than SettingsDto, so the status line shows
            // UpdateResultText and starts as "Ready..." from the designer.
            BindingService.Set(this.lblResultText, "Text", this.SourceVm, () => this.SourceVm.UpdateResultText);

            BindingService.Set(this.tbEmailAddress, "Text", this.SourceVm.SettingsDto, () => this.SourceVm.SettingsDto.EmailAddress);
            BindingService.Set(this.tbFileName, "Text", this.SourceVm.SettingsDto, () => this.SourceVm.SettingsDto.EmailAddressFile);
            BindingService.Set(this.tgMoveToComments, "Value", this.SourceVm.SettingsDto, () => this.SourceVm.SettingsDto.MoveToComments);

            // One-way binding: the comment box is enabled only while MoveToComments is true, and
            // the toggle's two-way binding above sets that flag.
            BindingService.SetOneWay(this.tbCommentText, "Enabled", this.SourceVm.SettingsDto, () => this.SourceVm.SettingsDto.MoveToComments);
            BindingService.Set(this.tbCommentText, "Text", this.SourceVm.SettingsDto, () => this.SourceVm.SettingsDto.AdditionalCommentText);

            // Sync the Enabled state of the Save Button.
            BindingService.SetOneWay(this._buttonBar.SaveButton, "Enabled", this.SourceVm.SettingsDto, () => this.SourceVm.SettingsDto.IsDirty);

            return new Ok();
        }

        public override bool SaveChanges()
        {
            // If any child control fails validation, nothing is passed to the view model and false
            // is returned, so the caller knows the save did not happen.
            if (!this.ValidateChildren()) { return false; }
            this.SourceVm.SaveChanges();
            return true;
        }

        public override void CancelChanges()
        {
            this.SourceVm.CancelChanges();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // The rule is attached to tbEmailAddress but checks both boxes. An empty address with
            // file "list.txt" passes, an address with no file passes, and both empty fails.
            ValidationRule rule1 = new ValidationRule
            {
                TargetControl = this.tbEmailAddress,
                ErrorMessage = "Please enter an email address, or choose a text file containing email addresses.",
                ValidationTest = () =>
                {
                    if ((string.IsNullOrEmpty(this.tbEmailAddress.Text)) && (string.IsNullOrEmpty(this.tbFileName.Text))) { return false; }
                    return true;
                }
            };
            rules.Add(rule1);
            return new Ok();
        }

        public override void SetInitialCursorPosition()
        {
            this.tbEmailAddress.Focus();
        }

        private void SetupButtons()
        {
            // Choose File button.
            this.btnChooseFile.Image = Images.ButtonFolderBrowse24;
            // The file dialog is handled by the view model. tbFileName is read-only, so its text
            // only changes through the EmailAddressFile binding.
            this.btnChooseFile.ClickSecure += (s, e) => this.SourceVm.GetAddressFile();
            this.btnChooseFile.ToolTipText = "Choose File";

            // Setup the toolbox button
            this.btnStoredComment.SetTargetTextBox(this.tbCommentText);

            // Keeps the button bar's cancel caption in step with the view model's edit mode.
            this.SourceVm.OnEditModeChanged += (s, args) => { this._buttonBar.SetListMaintCancelText(args.IsEditMode); };
        }

        private void SetupTooltips()
        {
            this.tbFileName.ToolTipText = "A text file containing one email address per line.";
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created ToolTip, so disposing it releases that tooltip
            // along with the control.
            if (disposing && (this.components != null)) { this.components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoveEmailAddressUserControl));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblSpecificAddress = new prironor.Shared.CustomControls.MtLabel();
            this.lblFile = new prironor.Shared.CustomControls.MtLabel();
            this.tbEmailAddress = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbFileName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.btnChooseFile = new prironor.Shared.CustomControls.MtImageButtonField();
            this.tgMoveToComments = new prironor.Shared.CustomControls.MtToggle();
            this.lblMoveToComments = new prironor.Shared.CustomControls.MtLabel();
            this.tbCommentText = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblCommentText = new prironor.Shared.CustomControls.MtLabelTitle();
            this.btnStoredComment = new prironor.Shared.UserControls.LoadStoredCommentButton();
            this.lblResultText = new prironor.Shared.CustomControls.MtLabelTitle();
            ((System.ComponentModel.ISupportInitialize)(this.lblSpecificAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEmailAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChooseFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgMoveToComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMoveToComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCommentText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCommentText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResultText)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSpecificAddress
            // 
            this.lblSpecificAddress.AutoSize = false;
            this.lblSpecificAddress.Location = new System.Drawing.Point(20, 2);
            this.lblSpecificAddress.Name = "lblSpecificAddress";
            this.lblSpecificAddress.Size = new System.Drawing.Size(101, 20);
            this.lblSpecificAddress.TabIndex = 6;
            this.lblSpecificAddress.Text = "Specific Address";
            this.lblSpecificAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSpecificAddress.ThemeName = "ControlDefault";
            this.lblSpecificAddress.ToolTipText = null;
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = false;
            this.lblFile.Location = new System.Drawing.Point(20, 28);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(101, 20);
            this.lblFile.TabIndex = 7;
            this.lblFile.Text = "Addresses in File";
            this.lblFile.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFile.ThemeName = "ControlDefault";
            this.lblFile.ToolTipText = null;
            // 
            // tbEmailAddress
            // 
            this.tbEmailAddress.CausesValidation = false;
            this.tbEmailAddress.IsReadOnlyMt = false;
            this.tbEmailAddress.Location = new System.Drawing.Point(128, 2);
            this.tbEmailAddress.MaxLength = 100;
            this.tbEmailAddress.Name = "tbEmailAddress";
            this.tbEmailAddress.ShowNullText = true;
            this.tbEmailAddress.Size = new System.Drawing.Size(207, 20);
            this.tbEmailAddress.TabIndex = 0;
            this.tbEmailAddress.ToolTipText = null;
            // 
            // tbFileName
            // 
            this.tbFileName.BackColor = System.Drawing.SystemColors.Info;
            this.tbFileName.CausesValidation = false;
            this.tbFileName.IsReadOnly = true;
            this.tbFileName.IsReadOnlyMt = true;
            this.tbFileName.Location = new System.Drawing.Point(128, 28);
            this.tbFileName.MaxLength = 100;
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.ShowNullText = true;
            this.tbFileName.Size = new System.Drawing.Size(207, 20);
            this.tbFileName.TabIndex = 1;
            this.tbFileName.ToolTipText = null;
            // 
            // btnChooseFile
            // 
            this.btnChooseFile.CausesValidation = false;
            this.btnChooseFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChooseFile.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnChooseFile.Image = ((System.Drawing.Image)(resources.GetObject("btnChooseFile.Image")));
            this.btnChooseFile.Location = new System.Drawing.Point(342, 26);
            this.btnChooseFile.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnChooseFile.Name = "btnChooseFile";
            this.btnChooseFile.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnChooseFile.Size = new System.Drawing.Size(22, 22);
            this.btnChooseFile.TabIndex = 2;
            this.btnChooseFile.Text = "mtImageButtonField1";
            this.btnChooseFile.ThemeName = "ControlDefault";
            this.btnChooseFile.ToolTipText = "";
            // 
            // tgMoveToComments
            // 
            this.tgMoveToComments.Location = new System.Drawing.Point(128, 54);
            this.tgMoveToComments.Name = "tgMoveToComments";
            this.tgMoveToComments.OffText = "NO";
            this.tgMoveToComments.OnText = "YES";
            this.tgMoveToComments.Size = new System.Drawing.Size(50, 20);
            this.tgMoveToComments.TabIndex = 3;
            this.tgMoveToComments.ToolTipText = null;
            // 
            // lblMoveToComments
            // 
            this.lblMoveToComments.AutoSize = false;
            this.lblMoveToComments.Location = new System.Drawing.Point(4, 54);
            this.lblMoveToComments.Name = "lblMoveToComments";
            this.lblMoveToComments.Size = new System.Drawing.Size(117, 20);
            this.lblMoveToComments.TabIndex = 12;
            this.lblMoveToComments.Text = "Move to Comments";
            this.lblMoveToComments.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMoveToComments.ThemeName = "ControlDefault";
            this.lblMoveToComments.ToolTipText = null;
            // 
            // tbCommentText
            // 
            this.tbCommentText.AcceptsReturn = true;
            this.tbCommentText.IsReadOnlyMt = false;
            this.tbCommentText.Location = new System.Drawing.Point(7, 103);
            this.tbCommentText.MaxLength = 100;
            this.tbCommentText.Multiline = true;
            this.tbCommentText.Name = "tbCommentText";
            this.tbCommentText.ShowNullText = true;
            this.tbCommentText.Size = new System.Drawing.Size(394, 48);
            this.tbCommentText.TabIndex = 4;
            this.tbCommentText.ToolTipText = null;
            // 
            // lblCommentText
            // 
            this.lblCommentText.AutoSize = false;
            this.lblCommentText.Location = new System.Drawing.Point(4, 82);
            this.lblCommentText.Name = "lblCommentText";
            this.lblCommentText.Size = new System.Drawing.Size(174, 18);
            this.lblCommentText.TabIndex = 14;
            this.lblCommentText.Text = "Additional Comment Text";
            this.lblCommentText.ThemeName = "ControlDefault";
            this.lblCommentText.ToolTipText = null;
            // 
            // btnStoredComment
            // 
            this.btnStoredComment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStoredComment.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnStoredComment.Image = ((System.Drawing.Image)(resources.GetObject("btnStoredComment.Image")));
            this.btnStoredComment.Location = new System.Drawing.Point(408, 128);
            this.btnStoredComment.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnStoredComment.Name = "btnStoredComment";
            this.btnStoredComment.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnStoredComment.Size = new System.Drawing.Size(22, 22);
            this.btnStoredComment.TabIndex = 5;
            this.btnStoredComment.Text = "loadStoredCommentButton1";
            this.btnStoredComment.ThemeName = "ControlDefault";
            this.btnStoredComment.ToolTipText = "";
            // 
            // lblResultText
            // 
            this.lblResultText.AutoSize = false;
            this.lblResultText.Location = new System.Drawing.Point(7, 158);
            this.lblResultText.Name = "lblResultText";
            this.lblResultText.Size = new System.Drawing.Size(266, 18);
            this.lblResultText.TabIndex = 15;
            this.lblResultText.Text = "Ready...";
            this.lblResultText.ThemeName = "ControlDefault";
            this.lblResultText.ToolTipText = null;
            // 
            // RemoveEmailAddressUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblResultText);
            this.Controls.Add(this.btnStoredComment);
            this.Controls.Add(this.lblCommentText);
            this.Controls.Add(this.tbCommentText);
            this.Controls.Add(this.lblMoveToComments);
            this.Controls.Add(this.tgMoveToComments);
            this.Controls.Add(this.btnChooseFile);
            this.Controls.Add(this.tbFileName);
            this.Controls.Add(this.tbEmailAddress);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.lblSpecificAddress);
            this.Name = "RemoveEmailAddressUserControl";
            this.Size = new System.Drawing.Size(435, 181);
            ((System.ComponentModel.ISupportInitialize)(this.lblSpecificAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEmailAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChooseFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgMoveToComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMoveToComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCommentText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCommentText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResultText)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
