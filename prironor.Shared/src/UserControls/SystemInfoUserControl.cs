/*
 * Lets the user send the collected system information to support or save it as a zip file.
 * InitializeStart takes the dialog's button bar and view data, builds the SystemInfoViewModel and
 * hooks up the buttons. InitializeDataBindings then ties the description, both text boxes and both
 * button states to that view model. The sending, saving and enabling rules all live in the view
 * model; this control only forwards clicks and text.
 */
using System.ComponentModel;
using System.Windows.Forms;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.ViewModels;

namespace prironor.Shared.UserControls {
    /// <summary>
    /// Shows what the system information request collects, and takes the reply-to address and the
    /// comments. Email Now sends the information to support; the dialog's Save button writes it as
    /// a zip file to a chosen folder.
    /// </summary>
    public class SystemInfoUserControl : MtUserControlBase {
        /// <summary>
        /// The dialog's button bar, taken from the first argument; this control relabels its Save
        /// button and binds that button's Enabled state.
        /// </summary>
        private SaveCloseUserControl _buttonBar;
        private IContainer components;
        private CustomControls.MtLabelTitle lblDescription;
        private CustomControls.MtGroupBox mtGroupBox1;
        private CustomControls.MtLabelTitle lblComments;
        private CustomControls.MtTextBoxControl tbComments;
        private CustomControls.MtLabelTitle lblEmail;
        private CustomControls.MtTextBoxControl tbReplyToEmail;
        private CustomControls.MtButton btnEmailNow;

        public SystemInfoUserControl() {
            InitializeComponent();
            SetTransparentBackground();
        }

        #region Properties
        /// <summary>
        /// Set in InitializeStart and null before then, so bindings and button handlers depend on
        /// that call having succeeded.
        /// </summary>
        private SystemInfoViewModel SourceVm { get; set; }
        #endregion

        #region Initialization
        /// <summary>
        /// Expects exactly a SaveCloseUserControl then a ViewDataSystemInfoDto. Any other arguments
        /// return an invalid-argument result before any field is set.
        /// </summary>
        protected override IResult InitializeStart(object[] args) {
            if (!CheckArgs(args, typeof(SaveCloseUserControl), typeof(ViewDataSystemInfoDto))) {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _buttonBar = (SaveCloseUserControl) args[0];
            var viewData = (ViewDataSystemInfoDto) args[1];

            // The view model must exist before InitializeDataBindings runs, since every binding
            // reads SourceVm.
            SourceVm = new SystemInfoViewModel(VmSvcPkg, MefService.GetExportedValue<IDirectoryService>(), viewData);
            // If the view model fails to initialize, its error is returned and SetupButtons never
            // runs, so Email Now gets no click handler.
            var r = SourceVm.Initialize(this);
            if (r.IsError)
                return r;

            SetupButtons();
            return r;
        }

        /// <summary>
        /// The two text boxes write into the view model on every keystroke, so Email Now and Save
        /// see the current text. Email Now follows IsSendAllowed, Save follows IsSaveAllowed.
        /// </summary>
        protected override IResult InitializeDataBindings() {
            BindingService.SetOneWay(lblDescription, nameof(lblDescription.Text), SourceVm, () => SourceVm.Description);

            BindingService.Set(tbReplyToEmail, nameof(tbReplyToEmail.Text),
                SourceVm, () => SourceVm.ReplyToAddress, DataSourceUpdateMode.OnPropertyChanged);

            BindingService.Set(tbComments, nameof(tbComments.Text),
                SourceVm, () => SourceVm.Comments, DataSourceUpdateMode.OnPropertyChanged);

            BindingService.SetOneWay(btnEmailNow, nameof(btnEmailNow.Enabled), SourceVm, () => SourceVm.IsSendAllowed);
            BindingService.SetOneWay(_buttonBar.btnSave, nameof(_buttonBar.btnSave.Enabled), SourceVm, () => SourceVm.IsSaveAllowed);
            return new Ok();
        }
        #endregion

        #region Buttons
        /// <summary>
        /// Save writes the zip file; the dialog closes only when a file was written.
        /// </summary>
        public override bool SaveChanges() => SourceVm.SaveChanges();

        /// <summary>
        /// Focus starts in the comments box, not the address box.
        /// </summary>
        public override void SetInitialCursorPosition() {
            tbComments.Focus();
        }

        private void SetupButtons() {
            // The handler reads SourceVm at click time and only forwards the click. Whether
            // sending is possible is left to the button's bound Enabled state.
            btnEmailNow.Click += (s, e) => SourceVm.EmailNow();
            btnEmailNow.ToolTipText = "Send the information to support now.";
            // The shared Save button is relabelled for this dialog only.
            _buttonBar.btnSave.Text = "Save to File";
            _buttonBar.btnSave.ToolTipText = "Save the information as a zip file in a folder of your choice.";
        }
        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Comments are capped at 500 characters and the address at 100. The comments box grows
        /// with the control, while the address row and Email Now stay anchored to the bottom.
        /// </summary>
        private void InitializeComponent() {
            lblDescription = new CustomControls.MtLabelTitle();
            mtGroupBox1 = new CustomControls.MtGroupBox();
            lblComments = new CustomControls.MtLabelTitle();
            tbComments = new CustomControls.MtTextBoxControl();
            lblEmail = new CustomControls.MtLabelTitle();
            tbReplyToEmail = new CustomControls.MtTextBoxControl();
            btnEmailNow = new CustomControls.MtButton();
            ((ISupportInitialize)(lblDescription)).BeginInit();
            ((ISupportInitialize)(mtGroupBox1)).BeginInit();
            mtGroupBox1.SuspendLayout();
            ((ISupportInitialize)(lblComments)).BeginInit();
            ((ISupportInitialize)(tbComments)).BeginInit();
            ((ISupportInitialize)(lblEmail)).BeginInit();
            ((ISupportInitialize)(tbReplyToEmail)).BeginInit();
            ((ISupportInitialize)(btnEmailNow)).BeginInit();
            SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = false;
            this.lblDescription.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDescription.Location = new System.Drawing.Point(10, 10);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(449, 84);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.ThemeName = "ControlDefault";
            this.lblDescription.ToolTipText = null;
            // 
            // mtGroupBox1
            // 
            this.mtGroupBox1.AccessibleRole = AccessibleRole.Grouping;
            this.mtGroupBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.mtGroupBox1.Controls.Add(this.lblComments);
            this.mtGroupBox1.Controls.Add(this.tbComments);
            this.mtGroupBox1.Controls.Add(this.lblEmail);
            this.mtGroupBox1.Controls.Add(this.tbReplyToEmail);
            this.mtGroupBox1.Controls.Add(this.btnEmailNow);
            this.mtGroupBox1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtGroupBox1.HeaderText = "";
            this.mtGroupBox1.Location = new System.Drawing.Point(9, 100);
            this.mtGroupBox1.Name = "mtGroupBox1";
            this.mtGroupBox1.Size = new System.Drawing.Size(450, 185);
            this.mtGroupBox1.TabIndex = 1;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = false;
            this.lblComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblComments.Location = new System.Drawing.Point(16, 15);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(417, 18);
            this.lblComments.TabIndex = 0;
            this.lblComments.Text = "Please describe the problem and the steps that led to it.";
            this.lblComments.ThemeName = "ControlDefault";
            this.lblComments.ToolTipText = null;
            // 
            // tbComments
            // 
            this.tbComments.AcceptsReturn = true;
            this.tbComments.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbComments.Location = new System.Drawing.Point(16, 36);
            this.tbComments.MaxLength = 500;
            this.tbComments.Multiline = true;
            this.tbComments.Name = "tbComments";
            this.tbComments.Size = new System.Drawing.Size(417, 70);
            this.tbComments.TabIndex = 1;
            this.tbComments.ToolTipText = null;
            // 
            // lblEmail
            // 
            this.lblEmail.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblEmail.AutoSize = false;
            this.lblEmail.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblEmail.Location = new System.Drawing.Point(16, 112);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(417, 18);
            this.lblEmail.TabIndex = 2;
            this.lblEmail.Text = "Your email address, so that support can reply:";
            this.lblEmail.ThemeName = "ControlDefault";
            this.lblEmail.ToolTipText = null;
            // 
            // tbReplyToEmail
            // 
            this.tbReplyToEmail.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.tbReplyToEmail.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbReplyToEmail.Location = new System.Drawing.Point(16, 134);
            this.tbReplyToEmail.MaxLength = 100;
            this.tbReplyToEmail.Name = "tbReplyToEmail";
            this.tbReplyToEmail.Size = new System.Drawing.Size(297, 20);
            this.tbReplyToEmail.TabIndex = 3;
            this.tbReplyToEmail.ToolTipText = null;
            // 
            // btnEmailNow
            // 
            this.btnEmailNow.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnEmailNow.Location = new System.Drawing.Point(323, 132);
            this.btnEmailNow.Name = "btnEmailNow";
            this.btnEmailNow.Size = new System.Drawing.Size(110, 24);
            this.btnEmailNow.TabIndex = 4;
            this.btnEmailNow.Text = "Email Now";
            this.btnEmailNow.ThemeName = "ControlDefault";
            // 
            // SystemInfoUserControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.mtGroupBox1);
            this.Name = "SystemInfoUserControl";
            this.Size = new System.Drawing.Size(468, 288);
            ((ISupportInitialize)(lblDescription)).EndInit();
            ((ISupportInitialize)(mtGroupBox1)).EndInit();
            mtGroupBox1.ResumeLayout(false);
            ((ISupportInitialize)(lblComments)).EndInit();
            ((ISupportInitialize)(tbComments)).EndInit();
            ((ISupportInitialize)(lblEmail)).EndInit();
            ((ISupportInitialize)(tbReplyToEmail)).EndInit();
            ((ISupportInitialize)(btnEmailNow)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
