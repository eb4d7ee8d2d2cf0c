/*
 * A WinForms control reports a system error and collects the user's optional comments and reply-to
 * email. InitializeStart takes the caller's button bar and error DTO, builds the view model, runs
 * its Initialize and sets the failure icon. InitializeDataBindings then reads that view model and
 * the DTO, so it depends on InitializeStart having run first. Saving hands the bound DTO text to
 * the view model's SendEmail.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.ViewModels;

namespace prironor.Shared.UserControls {
    public class DatabaseErrorUserControl : MtUserControlBase {
        /// <summary>
        /// Comes from the caller as the first InitializeStart argument; only its save button is
        /// touched here, through a binding.
        /// </summary>
        private SaveCloseUserControl _buttonBar;
        private IContainer components;
        private CustomControls.MtTextBoxControl tbReplyToEmail;
        private CustomControls.MtGroupBox mtGroupBox1;
        private CustomControls.MtLabelTitle lblEmail;
        private CustomControls.MtLabelTitle lblAction;
        private CustomControls.MtTextBoxControl tbComments;
        private PictureBox pbIcon;
        private CustomControls.MtLabelTitle lblTitle;
        private CustomControls.MtLabelTitle mtLabelTitle1;

        public DatabaseErrorUserControl() {
            InitializeComponent();
            SetTransparentBackground();
        }

        #region Properties
        /// <summary>
        /// Stays null until InitializeStart gets valid arguments, and both the bindings and
        /// SaveChanges dereference it.
        /// </summary>
        private DatabaseErrorViewModel SourceVm { get; set; }
        #endregion

        #region Initialization
        /// <summary>
        /// Expects exactly a SaveCloseUserControl then a DatabaseErrorDto. Any other arguments
        /// return an invalid-argument result before any field is set.
        /// </summary>
        protected override IResult InitializeStart(object[] args) {
            if (!CheckArgs(args, typeof(SaveCloseUserControl), typeof(DatabaseErrorDto))) {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _buttonBar = (SaveCloseUserControl) args[0];
            var dto = (DatabaseErrorDto) args[1];

            // The view model must exist before InitializeDataBindings runs, since every binding
            // reads SourceVm or its DbErrorDto.
            SourceVm = new DatabaseErrorViewModel(VmSvcPkg, dto);
            // The view model's result is returned even if it failed, after the icon has still been
            // set.
            var r = SourceVm.Initialize(this);
            // Despite its name, this only sets the failure icon; the save button's state comes
            // entirely from the IsSaveAllowed binding.
            SetupButtons();
            return r;
        }

        /// <summary>
        /// The save button's Enabled follows IsSaveAllowed. The two text boxes write into the DTO
        /// on every keystroke, so SendEmail sees the current text without a separate copy step.
        /// </summary>
        protected override IResult InitializeDataBindings() {
            BindingService.Set(_buttonBar.btnSave, nameof(_buttonBar.btnSave.Enabled),
                SourceVm, () => SourceVm.IsSaveAllowed, DataSourceUpdateMode.OnPropertyChanged);

            BindingService.Set(tbReplyToEmail, nameof(tbReplyToEmail.Text),
                SourceVm.DbErrorDto, () => SourceVm.DbErrorDto.UserEmail, DataSourceUpdateMode.OnPropertyChanged);

            BindingService.Set(tbComments, nameof(tbComments.Text),
                SourceVm.DbErrorDto, () => SourceVm.DbErrorDto.Comments, DataSourceUpdateMode.OnPropertyChanged);
            return new Ok();
        }
        #endregion

        #region Buttons
        /// <summary>
        /// Always reports success, so the surrounding dialog proceeds the same way whatever
        /// SendEmail does.
        /// </summary>
        public override bool SaveChanges() {
            SourceVm.SendEmail();
            return true;
        }
        #endregion

        /// <summary>
        /// Focus starts in the comments box, not the optional email box.
        /// </summary>
        public override void SetInitialCursorPosition() {
            tbComments.Focus();
        }

        private void SetupButtons() {
            // Sets the icon in code rather than in InitializeComponent, which leaves pbIcon empty.
            pbIcon.Image = Images.IconFailure32;
        }

        protected override void Dispose(bool disposing) {
            // InitializeComponent never assigns components, so it can be null here and the check
            // keeps Dispose from throwing.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// The group box anchors to all four sides and the comments box fills it as the control
        /// resizes, while the email label and box anchor bottom-left and stay below it. MaxLength
        /// caps input at 100 characters for email and 500 for comments. NullText shows placeholder
        /// text while a box is empty. The explanatory paragraph's text is loaded from the control's
        /// resource file rather than set inline.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DatabaseErrorUserControl));
            tbReplyToEmail = new CustomControls.MtTextBoxControl();
            mtGroupBox1 = new CustomControls.MtGroupBox();
            lblEmail = new CustomControls.MtLabelTitle();
            lblAction = new CustomControls.MtLabelTitle();
            tbComments = new CustomControls.MtTextBoxControl();
            pbIcon = new PictureBox();
            lblTitle = new CustomControls.MtLabelTitle();
            mtLabelTitle1 = new CustomControls.MtLabelTitle();
            ((ISupportInitialize)(tbReplyToEmail)).BeginInit();
            ((ISupportInitialize)(mtGroupBox1)).BeginInit();
            mtGroupBox1.SuspendLayout();
            ((ISupportInitialize)(lblEmail)).BeginInit();
            ((ISupportInitialize)(lblAction)).BeginInit();
            ((ISupportInitialize)(tbComments)).BeginInit();
            ((ISupportInitialize)(pbIcon)).BeginInit();
            ((ISupportInitialize)(lblTitle)).BeginInit();
            ((ISupportInitialize)(mtLabelTitle1)).BeginInit();
            SuspendLayout();
            // 
            // tbReplyToEmail
            // 
            this.tbReplyToEmail.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom)
                        | AnchorStyles.Left)));
            this.tbReplyToEmail.Disabled = false;
            this.tbReplyToEmail.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbReplyToEmail.IsReadOnlyMt = false;
            this.tbReplyToEmail.Location = new System.Drawing.Point(16, 125);
            this.tbReplyToEmail.MaxLength = 100;
            this.tbReplyToEmail.Name = "tbReplyToEmail";
            this.tbReplyToEmail.NullText = "(optional)";
            this.tbReplyToEmail.ShowNullText = true;
            this.tbReplyToEmail.Size = new System.Drawing.Size(355, 20);
            this.tbReplyToEmail.TabIndex = 3;
            this.tbReplyToEmail.ToolTipText = null;
            // 
            // mtGroupBox1
            // 
            this.mtGroupBox1.AccessibleRole = AccessibleRole.Grouping;
            this.mtGroupBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.mtGroupBox1.Controls.Add(this.lblEmail);
            this.mtGroupBox1.Controls.Add(this.tbReplyToEmail);
            this.mtGroupBox1.Controls.Add(this.lblAction);
            this.mtGroupBox1.Controls.Add(this.tbComments);
            this.mtGroupBox1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtGroupBox1.HeaderText = "";
            this.mtGroupBox1.Location = new System.Drawing.Point(9, 129);
            this.mtGroupBox1.Name = "mtGroupBox1";
            this.mtGroupBox1.Size = new System.Drawing.Size(450, 156);
            this.mtGroupBox1.TabIndex = 1;
            // 
            // lblEmail
            // 
            this.lblEmail.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblEmail.AutoSize = false;
            this.lblEmail.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmail.Location = new System.Drawing.Point(16, 101);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(417, 18);
            this.lblEmail.TabIndex = 2;
            this.lblEmail.Text = "If we can contact you for more details, please provide an email address:";
            this.lblEmail.ThemeName = "ControlDefault";
            this.lblEmail.ToolTipText = null;
            // 
            // lblAction
            // 
            this.lblAction.AutoSize = false;
            this.lblAction.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAction.Location = new System.Drawing.Point(16, 18);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(417, 18);
            this.lblAction.TabIndex = 0;
            this.lblAction.Text = "Please use this area to provide any other details that may be helpful.";
            this.lblAction.ThemeName = "ControlDefault";
            this.lblAction.ToolTipText = null;
            // 
            // tbComments
            // 
            this.tbComments.AcceptsReturn = true;
            this.tbComments.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbComments.Disabled = false;
            this.tbComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbComments.IsReadOnlyMt = false;
            this.tbComments.Location = new System.Drawing.Point(16, 39);
            this.tbComments.MaxLength = 500;
            this.tbComments.Multiline = true;
            this.tbComments.Name = "tbComments";
            this.tbComments.NullText = "What were you doing, what steps did you take?";
            this.tbComments.ShowNullText = true;
            this.tbComments.Size = new System.Drawing.Size(417, 56);
            this.tbComments.TabIndex = 1;
            this.tbComments.ToolTipText = null;
            // 
            // pbIcon
            // 
            this.pbIcon.Location = new System.Drawing.Point(9, 15);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(32, 32);
            this.pbIcon.TabIndex = 3;
            this.pbIcon.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = false;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Location = new System.Drawing.Point(47, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(412, 32);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "A system error has occurred.";
            this.lblTitle.ThemeName = "ControlDefault";
            this.lblTitle.ToolTipText = null;
            // 
            // mtLabelTitle1
            // 
            this.mtLabelTitle1.AutoSize = false;
            this.mtLabelTitle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtLabelTitle1.Location = new System.Drawing.Point(10, 53);
            this.mtLabelTitle1.Name = "mtLabelTitle1";
            this.mtLabelTitle1.Size = new System.Drawing.Size(449, 70);
            this.mtLabelTitle1.TabIndex = 4;
            this.mtLabelTitle1.Text = resources.GetString("mtLabelTitle1.Text");
            this.mtLabelTitle1.ThemeName = "ControlDefault";
            this.mtLabelTitle1.ToolTipText = null;
            // 
            // DatabaseErrorUserControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.mtLabelTitle1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pbIcon);
            this.Controls.Add(this.mtGroupBox1);
            this.Name = "DatabaseErrorUserControl";
            this.Size = new System.Drawing.Size(468, 288);
            ((ISupportInitialize)(tbReplyToEmail)).EndInit();
            ((ISupportInitialize)(mtGroupBox1)).EndInit();
            mtGroupBox1.ResumeLayout(false);
            ((ISupportInitialize)(lblEmail)).EndInit();
            ((ISupportInitialize)(lblAction)).EndInit();
            ((ISupportInitialize)(tbComments)).EndInit();
            ((ISupportInitialize)(pbIcon)).EndInit();
            ((ISupportInitialize)(lblTitle)).EndInit();
            ((ISupportInitialize)(mtLabelTitle1)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
