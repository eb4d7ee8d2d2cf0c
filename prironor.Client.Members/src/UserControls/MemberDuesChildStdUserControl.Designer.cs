using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Members.ViewModels;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.Interfaces;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Members.UserControls
{
    public class MemberDuesChildStdUserControl : MtListMaintChildUserControl
    {
        private ISaveCloseButtonControl _saveCloseButtons;
        private IDuesHelpers _duesHelper;

        #region Constructor
        public MemberDuesChildStdUserControl()
        {
            InitializeComponent();
            Messenger.Default.Register<DuesCalculatorAmountMessage>(this, ProcessDuesCalculatorAmountMessage);
        }
        #endregion

        #region Properties
        private MemberPostingsChildViewModel SourceVm { get; set; }

        /// <summary>
        /// The posting area the hosting tab edits: dues unless the tab sets another (the donations tab sets Donations).
        /// </summary>
        public PostingAvailabilityType AvailabilityType { get; set; } = PostingAvailabilityType.Dues;
        #endregion

        #region Control Event Handlers
        protected override void SourceVm_OnRecordToEditChanged(Object sender, EventArgs e)
        {
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(dtDatePosted);
            BindingService.Remove(dtDateRecognized);
            BindingService.Remove(tbAmount);
            BindingService.Remove(tbCheck);
            BindingService.Remove(tbComments);
            BindingService.Remove(tbPrivateComments);
            BindingService.Remove(tgUpdateStatus);
            BindingService.Remove(dtNewStartDate);
            BindingService.Remove(dtNewEndDate);

            if (SourceVm.RecordToEdit == null) return;
            BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            BindingService.Set(dtDatePosted, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.DatePosted);
            BindingService.Set(dtDateRecognized, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.DateRecognized);
            BindingService.Set(tbAmount, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.AmountEdit);
            BindingService.Set(tbCheck, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.CheckNumber);
            BindingService.Set(tbComments, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.Comments);
            BindingService.Set(tbPrivateComments, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.PrivateComments);
            BindingService.Set(tgUpdateStatus, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsUpdateRecordStatus);
            BindingService.Set(dtNewStartDate, "NullableValue", SourceVm.RecordToEdit, ()=> SourceVm.RecordToEdit.UpdateRecordStartDate);
            BindingService.Set(dtNewEndDate, "NullableValue", SourceVm.RecordToEdit, ()=> SourceVm.RecordToEdit.UpdateRecordEndDate);
        }
        #endregion

        #region Control Initialization Methods
        protected override IResult InitializeStart(Object[] args)
        {
            if (!CheckArgs(args, new[] { typeof(IWorkspaceDataContainer),typeof(ISaveCloseButtonControl) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }
            var wdc = (IWorkspaceDataContainer)args[0];
            _saveCloseButtons = (ISaveCloseButtonControl) args[1];


            _duesHelper = Mef.MefService.GetExportedValue<IDuesHelpers>();

            SourceVm = new MemberPostingsChildViewModel(VmSvcPkg, AvailabilityType, _duesHelper, wdc);
            // Status, the member record changes and the dues calculator are for dues only.
            lblStatus.Visible = ddStatus.Visible = groupBox1.Visible = btnDuesCalculator.Visible = AvailabilityType == PostingAvailabilityType.Dues;
            var res = SourceVm.Initialize(this);
            if (res.IsError) return res;

            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            SetTranslations();
            SetupButtons();

            return res;
        }

        protected override IResult InitializeDataBindings()
        {
            //
            // ddStatus
            //
            ddStatus.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddStatus, "DataSource", SourceVm, () => SourceVm.StatusCodesList);
            BindingService.Set(ddStatus, "SelectedValue", SourceVm, () => SourceVm.SelectedStatus);

            //
            // ddPaymentMethod
            //
            ddPaymentMethod.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddPaymentMethod, "DataSource", SourceVm, () => SourceVm.PaymentMethodsList);
            BindingService.Set(ddPaymentMethod, "SelectedValue", SourceVm, () => SourceVm.SelectedPaymentMethodType);

            BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);
            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var rule = new ValidationRule
            {
                TargetControl = dtDatePosted,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () => !String.IsNullOrEmpty(dtDatePosted.Text)
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = tbAmount,
                ErrorMessage = "Please enter a value of 0 or greater.",
                ValidationTest = () => SourceVm.RecordToEdit != null && SourceVm.RecordToEdit.AmountEdit >= 0.0m
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = dtDateRecognized,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () => !String.IsNullOrEmpty(dtDateRecognized.Text)
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = ddStatus,
                ErrorMessage = "Please select a value.",
                ValidationTest = () => AvailabilityType != PostingAvailabilityType.Dues || SourceVm.SelectedStatus != null
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = tbAmount,
                ErrorMessage = "The amount entered is less than the minimum amount required for this posting type.",
                ValidationTest = () =>
                {
                    if (!ApplicationService.IsProfessionalVersion) return true;
                    if ((SourceVm?.SelectedPostingType == null) || (SourceVm.RecordToEdit == null)) return true;
                    var amt = SourceVm.RecordToEdit.AmountEdit;
                    var min = SourceVm.SelectedPostingType.MinAmount;
                    return amt >= min;
                }
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = tbAmount,
                ErrorMessage = "The amount entered is greater than the maximum amount allowed for this posting type.",
                ValidationTest = () =>
                {
                    if (!ApplicationService.IsProfessionalVersion) return true;
                    if ((SourceVm.SelectedPostingType == null) || (SourceVm.RecordToEdit == null)) return true;
                    var amt = SourceVm.RecordToEdit.AmountEdit;
                    var max = SourceVm.SelectedPostingType.MaxAmount;
                    return !((max > 0.0m) && (amt > max));
                }
            };
            rules.Add(rule);

            return new Ok();
        }
        #endregion

        #region Public Methods
        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }
        #endregion

        #region Private Mothods
        private void SetupButtons()
        {
            SourceVm.OnChildRecordEditModeChanged += (object sender, ListMaintEditModeChangedEventArgs args) =>
            {
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };

            btnStoredComments.SetTargetTextBox(tbComments);
            btnPrivateStoredComments.SetTargetTextBox(tbPrivateComments);
            btnDuesCalculator.SetTarget(SourceVm.ShowDuesCalculator);
        }

        private void SetTranslations()
        {
            lblCheckNumber.Text = TranslationService.GetTranslation(TranslationKeyword.Check, true);
        }
        #endregion

        #region Messenger Handlers
        private void ProcessDuesCalculatorAmountMessage(DuesCalculatorAmountMessage msg)
        {
            SourceVm.SetAmountFromDuesCalculator(msg.Amount);
        }
        #endregion

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemberDuesChildStdUserControl));
            this.tbPrivateComments = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbCheck = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.ddPaymentMethod = new prironor.Shared.CustomControls.MtComboBox();
            this.tbComments = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.ddStatus = new prironor.Shared.CustomControls.MtComboBox();
            this.dtDateRecognized = new prironor.Shared.CustomControls.MtDateBox();
            this.dtDatePosted = new prironor.Shared.CustomControls.MtDateBox();
            this.lblPrivateComments = new prironor.Shared.CustomControls.MtLabel();
            this.lblComments = new prironor.Shared.CustomControls.MtLabel();
            this.lblCheckNumber = new prironor.Shared.CustomControls.MtLabel();
            this.lblPaymentMethod = new prironor.Shared.CustomControls.MtLabel();
            this.lblAmount = new prironor.Shared.CustomControls.MtLabel();
            this.lblUpdateStatus = new prironor.Shared.CustomControls.MtLabel();
            this.tgUpdateStatus = new prironor.Shared.CustomControls.MtToggle();
            this.lblStatus = new prironor.Shared.CustomControls.MtLabel();
            this.lblDateRecognized = new prironor.Shared.CustomControls.MtLabel();
            this.lblDatePosted = new prironor.Shared.CustomControls.MtLabel();
            this.lblNewStartDate = new prironor.Shared.CustomControls.MtLabel();
            this.lblNewEndDate = new prironor.Shared.CustomControls.MtLabel();
            this.dtNewStartDate = new prironor.Shared.CustomControls.MtDateBox();
            this.dtNewEndDate = new prironor.Shared.CustomControls.MtDateBox();
            this.groupBox1 = new prironor.Shared.CustomControls.MtGroupBox();
            this.tbAmount = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.btnStoredComments = new prironor.Shared.UserControls.LoadStoredCommentButton();
            this.btnPrivateStoredComments = new prironor.Shared.UserControls.LoadStoredCommentButton();
            this.btnDuesCalculator = new prironor.Shared.UserControls.DuesCalculatorButton();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrivateComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPaymentMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateRecognized)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatePosted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrivateComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCheckNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPaymentMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUpdateStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgUpdateStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateRecognized)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatePosted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNewStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNewEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNewStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNewEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrivateStoredComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDuesCalculator)).BeginInit();
            this.SuspendLayout();
            // 
            // tbPrivateComments
            // 
            this.tbPrivateComments.AcceptsReturn = true;
            this.tbPrivateComments.AutoScroll = true;
            this.tbPrivateComments.Disabled = false;
            this.tbPrivateComments.IsReadOnlyMt = false;
            this.tbPrivateComments.Location = new System.Drawing.Point(521, 70);
            this.tbPrivateComments.MaxLength = 100;
            this.tbPrivateComments.Multiline = true;
            this.tbPrivateComments.Name = "tbPrivateComments";
            this.tbPrivateComments.ShowNullText = true;
            this.tbPrivateComments.Size = new System.Drawing.Size(289, 60);
            this.tbPrivateComments.TabIndex = 12;
            this.tbPrivateComments.ThemeName = "ControlDefault";
            this.tbPrivateComments.ToolTipText = null;
            // 
            // tbCheck
            // 
            this.tbCheck.Disabled = false;
            this.tbCheck.IsReadOnlyMt = false;
            this.tbCheck.Location = new System.Drawing.Point(99, 138);
            this.tbCheck.MaxLength = 100;
            this.tbCheck.Name = "tbCheck";
            this.tbCheck.ShowNullText = true;
            this.tbCheck.Size = new System.Drawing.Size(100, 20);
            this.tbCheck.TabIndex = 7;
            this.tbCheck.ThemeName = "ControlDefault";
            this.tbCheck.ToolTipText = null;
            // 
            // ddPaymentMethod
            // 
            this.ddPaymentMethod.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddPaymentMethod.AutoSize = false;
            this.ddPaymentMethod.DefaultItemsCountInDropDown = 20;
            this.ddPaymentMethod.Disabled = false;
            this.ddPaymentMethod.DropDownAnimationEnabled = true;
            this.ddPaymentMethod.Location = new System.Drawing.Point(99, 111);
            this.ddPaymentMethod.MaxDropDownItems = 20;
            this.ddPaymentMethod.Name = "ddPaymentMethod";
            this.ddPaymentMethod.Size = new System.Drawing.Size(180, 20);
            this.ddPaymentMethod.TabIndex = 6;
            this.ddPaymentMethod.ThemeName = "ControlDefault";
            this.ddPaymentMethod.ToolTipText = null;
            // 
            // tbComments
            // 
            this.tbComments.AcceptsReturn = true;
            this.tbComments.AutoScroll = true;
            this.tbComments.Disabled = false;
            this.tbComments.IsReadOnlyMt = false;
            this.tbComments.Location = new System.Drawing.Point(521, 5);
            this.tbComments.MaxLength = 100;
            this.tbComments.Multiline = true;
            this.tbComments.Name = "tbComments";
            this.tbComments.ShowNullText = true;
            this.tbComments.Size = new System.Drawing.Size(289, 59);
            this.tbComments.TabIndex = 11;
            this.tbComments.ThemeName = "ControlDefault";
            this.tbComments.ToolTipText = null;
            // 
            // ddStatus
            // 
            this.ddStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddStatus.AutoSize = false;
            this.ddStatus.DefaultItemsCountInDropDown = 20;
            this.ddStatus.Disabled = false;
            this.ddStatus.DropDownAnimationEnabled = true;
            this.ddStatus.Location = new System.Drawing.Point(99, 59);
            this.ddStatus.MaxDropDownItems = 20;
            this.ddStatus.Name = "ddStatus";
            this.ddStatus.Size = new System.Drawing.Size(180, 20);
            this.ddStatus.TabIndex = 3;
            this.ddStatus.ThemeName = "ControlDefault";
            this.ddStatus.ToolTipText = null;
            // 
            // dtDateRecognized
            // 
            this.dtDateRecognized.AutoSize = false;
            this.dtDateRecognized.Disabled = false;
            this.dtDateRecognized.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDateRecognized.Location = new System.Drawing.Point(99, 31);
            this.dtDateRecognized.Name = "dtDateRecognized";
            this.dtDateRecognized.Size = new System.Drawing.Size(95, 22);
            this.dtDateRecognized.TabIndex = 1;
            this.dtDateRecognized.TabStop = false;
            this.dtDateRecognized.ThemeName = "ControlDefault";
            this.dtDateRecognized.ToolTipText = null;
            this.dtDateRecognized.Value = new System.DateTime(((long)(0)));
            // 
            // dtDatePosted
            // 
            this.dtDatePosted.AutoSize = false;
            this.dtDatePosted.Disabled = false;
            this.dtDatePosted.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDatePosted.Location = new System.Drawing.Point(99, 3);
            this.dtDatePosted.Name = "dtDatePosted";
            this.dtDatePosted.Size = new System.Drawing.Size(95, 22);
            this.dtDatePosted.TabIndex = 0;
            this.dtDatePosted.TabStop = false;
            this.dtDatePosted.ThemeName = "ControlDefault";
            this.dtDatePosted.ToolTipText = null;
            this.dtDatePosted.Value = new System.DateTime(((long)(0)));
            // 
            // lblPrivateComments
            // 
            this.lblPrivateComments.AutoSize = false;
            this.lblPrivateComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPrivateComments.ForeColor = System.Drawing.Color.Black;
            this.lblPrivateComments.Location = new System.Drawing.Point(449, 70);
            this.lblPrivateComments.Name = "lblPrivateComments";
            this.lblPrivateComments.Size = new System.Drawing.Size(65, 42);
            this.lblPrivateComments.TabIndex = 40;
            this.lblPrivateComments.Text = "Private Comments";
            this.lblPrivateComments.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPrivateComments.ThemeName = "ControlDefault";
            this.lblPrivateComments.ToolTipText = null;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = false;
            this.lblComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblComments.ForeColor = System.Drawing.Color.Black;
            this.lblComments.Location = new System.Drawing.Point(426, 5);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(89, 20);
            this.lblComments.TabIndex = 39;
            this.lblComments.Text = "Comments";
            this.lblComments.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComments.ThemeName = "ControlDefault";
            this.lblComments.ToolTipText = null;
            // 
            // lblCheckNumber
            // 
            this.lblCheckNumber.AutoSize = false;
            this.lblCheckNumber.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCheckNumber.ForeColor = System.Drawing.Color.Black;
            this.lblCheckNumber.Location = new System.Drawing.Point(4, 138);
            this.lblCheckNumber.Name = "lblCheckNumber";
            this.lblCheckNumber.Size = new System.Drawing.Size(89, 20);
            this.lblCheckNumber.TabIndex = 36;
            this.lblCheckNumber.Text = "Check";
            this.lblCheckNumber.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCheckNumber.ThemeName = "ControlDefault";
            this.lblCheckNumber.ToolTipText = null;
            // 
            // lblPaymentMethod
            // 
            this.lblPaymentMethod.AutoSize = false;
            this.lblPaymentMethod.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPaymentMethod.ForeColor = System.Drawing.Color.Black;
            this.lblPaymentMethod.Location = new System.Drawing.Point(3, 111);
            this.lblPaymentMethod.Name = "lblPaymentMethod";
            this.lblPaymentMethod.Size = new System.Drawing.Size(89, 20);
            this.lblPaymentMethod.TabIndex = 35;
            this.lblPaymentMethod.Text = "Method";
            this.lblPaymentMethod.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPaymentMethod.ThemeName = "ControlDefault";
            this.lblPaymentMethod.ToolTipText = null;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = false;
            this.lblAmount.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAmount.ForeColor = System.Drawing.Color.Black;
            this.lblAmount.Location = new System.Drawing.Point(4, 85);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(89, 20);
            this.lblAmount.TabIndex = 34;
            this.lblAmount.Text = "Amount";
            this.lblAmount.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAmount.ThemeName = "ControlDefault";
            this.lblAmount.ToolTipText = null;
            // 
            // lblUpdateStatus
            // 
            this.lblUpdateStatus.AutoSize = false;
            this.lblUpdateStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblUpdateStatus.ForeColor = System.Drawing.Color.Black;
            this.lblUpdateStatus.Location = new System.Drawing.Point(8, 28);
            this.lblUpdateStatus.Name = "lblUpdateStatus";
            this.lblUpdateStatus.Size = new System.Drawing.Size(100, 20);
            this.lblUpdateStatus.TabIndex = 33;
            this.lblUpdateStatus.Text = "Update Status";
            this.lblUpdateStatus.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUpdateStatus.ThemeName = "ControlDefault";
            this.lblUpdateStatus.ToolTipText = null;
            // 
            // tgUpdateStatus
            // 
            this.tgUpdateStatus.AllowAnimation = false;
            this.tgUpdateStatus.Disabled = false;
            this.tgUpdateStatus.Location = new System.Drawing.Point(114, 28);
            this.tgUpdateStatus.Name = "tgUpdateStatus";
            this.tgUpdateStatus.OffText = "NO";
            this.tgUpdateStatus.OnText = "YES";
            this.tgUpdateStatus.Size = new System.Drawing.Size(50, 20);
            this.tgUpdateStatus.SwitchElasticity = 0.2D;
            this.tgUpdateStatus.TabIndex = 0;
            this.tgUpdateStatus.ThemeName = "ControlDefault";
            this.tgUpdateStatus.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgUpdateStatus.ToolTipText = null;
            this.tgUpdateStatus.Value = false;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = false;
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblStatus.ForeColor = System.Drawing.Color.Black;
            this.lblStatus.Location = new System.Drawing.Point(4, 59);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(89, 20);
            this.lblStatus.TabIndex = 31;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStatus.ThemeName = "ControlDefault";
            this.lblStatus.ToolTipText = null;
            // 
            // lblDateRecognized
            // 
            this.lblDateRecognized.AutoSize = false;
            this.lblDateRecognized.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDateRecognized.ForeColor = System.Drawing.Color.Black;
            this.lblDateRecognized.Location = new System.Drawing.Point(4, 33);
            this.lblDateRecognized.Name = "lblDateRecognized";
            this.lblDateRecognized.Size = new System.Drawing.Size(88, 20);
            this.lblDateRecognized.TabIndex = 29;
            this.lblDateRecognized.Text = "Recognized";
            this.lblDateRecognized.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDateRecognized.ThemeName = "ControlDefault";
            this.lblDateRecognized.ToolTipText = null;
            // 
            // lblDatePosted
            // 
            this.lblDatePosted.AutoSize = false;
            this.lblDatePosted.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDatePosted.ForeColor = System.Drawing.Color.Black;
            this.lblDatePosted.Location = new System.Drawing.Point(4, 5);
            this.lblDatePosted.Name = "lblDatePosted";
            this.lblDatePosted.Size = new System.Drawing.Size(89, 20);
            this.lblDatePosted.TabIndex = 28;
            this.lblDatePosted.Text = "Posted";
            this.lblDatePosted.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDatePosted.ThemeName = "ControlDefault";
            this.lblDatePosted.ToolTipText = null;
            // 
            // lblNewStartDate
            // 
            this.lblNewStartDate.AutoSize = false;
            this.lblNewStartDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblNewStartDate.ForeColor = System.Drawing.Color.Black;
            this.lblNewStartDate.Location = new System.Drawing.Point(11, 56);
            this.lblNewStartDate.Name = "lblNewStartDate";
            this.lblNewStartDate.Size = new System.Drawing.Size(97, 20);
            this.lblNewStartDate.TabIndex = 56;
            this.lblNewStartDate.Text = "Set Start Date to";
            this.lblNewStartDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblNewStartDate.ThemeName = "ControlDefault";
            this.lblNewStartDate.ToolTipText = null;
            // 
            // lblNewEndDate
            // 
            this.lblNewEndDate.AutoSize = false;
            this.lblNewEndDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblNewEndDate.ForeColor = System.Drawing.Color.Black;
            this.lblNewEndDate.Location = new System.Drawing.Point(11, 82);
            this.lblNewEndDate.Name = "lblNewEndDate";
            this.lblNewEndDate.Size = new System.Drawing.Size(97, 20);
            this.lblNewEndDate.TabIndex = 57;
            this.lblNewEndDate.Text = "Set End Date to";
            this.lblNewEndDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblNewEndDate.ThemeName = "ControlDefault";
            this.lblNewEndDate.ToolTipText = null;
            // 
            // dtNewStartDate
            // 
            this.dtNewStartDate.AutoSize = false;
            this.dtNewStartDate.Disabled = false;
            this.dtNewStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtNewStartDate.Location = new System.Drawing.Point(114, 54);
            this.dtNewStartDate.Name = "dtNewStartDate";
            this.dtNewStartDate.Size = new System.Drawing.Size(95, 22);
            this.dtNewStartDate.TabIndex = 1;
            this.dtNewStartDate.TabStop = false;
            this.dtNewStartDate.ThemeName = "ControlDefault";
            this.dtNewStartDate.ToolTipText = null;
            this.dtNewStartDate.Value = new System.DateTime(((long)(0)));
            // 
            // dtNewEndDate
            // 
            this.dtNewEndDate.AutoSize = false;
            this.dtNewEndDate.Disabled = false;
            this.dtNewEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtNewEndDate.Location = new System.Drawing.Point(114, 82);
            this.dtNewEndDate.Name = "dtNewEndDate";
            this.dtNewEndDate.Size = new System.Drawing.Size(95, 22);
            this.dtNewEndDate.TabIndex = 2;
            this.dtNewEndDate.TabStop = false;
            this.dtNewEndDate.ThemeName = "ControlDefault";
            this.dtNewEndDate.ToolTipText = null;
            this.dtNewEndDate.Value = new System.DateTime(((long)(0)));
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox1.Controls.Add(this.dtNewStartDate);
            this.groupBox1.Controls.Add(this.dtNewEndDate);
            this.groupBox1.Controls.Add(this.lblNewStartDate);
            this.groupBox1.Controls.Add(this.lblNewEndDate);
            this.groupBox1.Controls.Add(this.tgUpdateStatus);
            this.groupBox1.Controls.Add(this.lblUpdateStatus);
            this.groupBox1.HeaderText = "Main Member Record Changes";
            this.groupBox1.Location = new System.Drawing.Point(521, 136);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(246, 110);
            this.groupBox1.TabIndex = 63;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Main Member Record Changes";
            // 
            // tbAmount
            // 
            this.tbAmount.AutoSize = false;
            this.tbAmount.Disabled = false;
            this.tbAmount.EnableNullValueInput = true;
            this.tbAmount.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbAmount.Location = new System.Drawing.Point(99, 85);
            this.tbAmount.Mask = "C";
            this.tbAmount.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.Size = new System.Drawing.Size(82, 18);
            this.tbAmount.TabIndex = 4;
            this.tbAmount.TabStop = false;
            this.tbAmount.Text = "$0.00";
            this.tbAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbAmount.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.tbAmount.ThemeName = "ControlDefault";
            this.tbAmount.ToolTipText = null;
            // 
            // btnStoredComments
            // 
            this.btnStoredComments.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStoredComments.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnStoredComments.Image = ((System.Drawing.Image)(resources.GetObject("btnStoredComments.Image")));
            this.btnStoredComments.Location = new System.Drawing.Point(813, 42);
            this.btnStoredComments.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnStoredComments.Name = "btnStoredComments";
            this.btnStoredComments.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnStoredComments.Size = new System.Drawing.Size(22, 22);
            this.btnStoredComments.TabIndex = 72;
            this.btnStoredComments.Text = "loadStoredCommentButton1";
            this.btnStoredComments.ThemeName = "ControlDefault";
            this.btnStoredComments.ToolTipText = "";
            // 
            // btnPrivateStoredComments
            // 
            this.btnPrivateStoredComments.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrivateStoredComments.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnPrivateStoredComments.Image = ((System.Drawing.Image)(resources.GetObject("btnPrivateStoredComments.Image")));
            this.btnPrivateStoredComments.Location = new System.Drawing.Point(813, 108);
            this.btnPrivateStoredComments.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnPrivateStoredComments.Name = "btnPrivateStoredComments";
            this.btnPrivateStoredComments.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnPrivateStoredComments.Size = new System.Drawing.Size(22, 22);
            this.btnPrivateStoredComments.TabIndex = 73;
            this.btnPrivateStoredComments.Text = "loadStoredCommentButton2";
            this.btnPrivateStoredComments.ThemeName = "ControlDefault";
            this.btnPrivateStoredComments.ToolTipText = "";
            // 
            // btnDuesCalculator
            // 
            this.btnDuesCalculator.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDuesCalculator.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnDuesCalculator.Image = ((System.Drawing.Image)(resources.GetObject("btnDuesCalculator.Image")));
            this.btnDuesCalculator.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDuesCalculator.Location = new System.Drawing.Point(184, 83);
            this.btnDuesCalculator.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnDuesCalculator.Name = "btnDuesCalculator";
            this.btnDuesCalculator.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnDuesCalculator.Size = new System.Drawing.Size(22, 22);
            this.btnDuesCalculator.TabIndex = 75;
            this.btnDuesCalculator.Text = "duesCalculatorButton1";
            this.btnDuesCalculator.ThemeName = "ControlDefault";
            this.btnDuesCalculator.ToolTipText = "";
            // 
            // MemberDuesChildStdUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnDuesCalculator);
            this.Controls.Add(this.btnPrivateStoredComments);
            this.Controls.Add(this.btnStoredComments);
            this.Controls.Add(this.tbAmount);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tbPrivateComments);
            this.Controls.Add(this.tbCheck);
            this.Controls.Add(this.ddPaymentMethod);
            this.Controls.Add(this.tbComments);
            this.Controls.Add(this.ddStatus);
            this.Controls.Add(this.dtDateRecognized);
            this.Controls.Add(this.dtDatePosted);
            this.Controls.Add(this.lblPrivateComments);
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.lblCheckNumber);
            this.Controls.Add(this.lblPaymentMethod);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblDateRecognized);
            this.Controls.Add(this.lblDatePosted);
            this.Name = "MemberDuesChildStdUserControl";
            this.Size = new System.Drawing.Size(848, 261);
            ((System.ComponentModel.ISupportInitialize)(this.tbPrivateComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPaymentMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateRecognized)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatePosted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrivateComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCheckNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPaymentMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUpdateStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgUpdateStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateRecognized)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatePosted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNewStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNewEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNewStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNewEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrivateStoredComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDuesCalculator)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Shared.CustomControls.MtTextBoxControl tbPrivateComments;
        private prironor.Shared.CustomControls.MtTextBoxControl tbCheck;
        private prironor.Shared.CustomControls.MtComboBox ddPaymentMethod;
        private prironor.Shared.CustomControls.MtTextBoxControl tbComments;
        private prironor.Shared.CustomControls.MtComboBox ddStatus;
        private prironor.Shared.CustomControls.MtDateBox dtDateRecognized;
        private prironor.Shared.CustomControls.MtDateBox dtDatePosted;
        private prironor.Shared.CustomControls.MtLabel lblPrivateComments;
        private prironor.Shared.CustomControls.MtLabel lblComments;
        private prironor.Shared.CustomControls.MtLabel lblCheckNumber;
        private prironor.Shared.CustomControls.MtLabel lblPaymentMethod;
        private prironor.Shared.CustomControls.MtLabel lblAmount;
        private prironor.Shared.CustomControls.MtLabel lblUpdateStatus;
        private prironor.Shared.CustomControls.MtToggle tgUpdateStatus;
        private prironor.Shared.CustomControls.MtLabel lblStatus;
        private prironor.Shared.CustomControls.MtLabel lblDateRecognized;
        private prironor.Shared.CustomControls.MtLabel lblDatePosted;
        private prironor.Shared.CustomControls.MtLabel lblNewStartDate;
        private prironor.Shared.CustomControls.MtLabel lblNewEndDate;
        private prironor.Shared.CustomControls.MtDateBox dtNewStartDate;
        private prironor.Shared.CustomControls.MtDateBox dtNewEndDate;
        private prironor.Shared.CustomControls.MtGroupBox groupBox1;
        private prironor.Shared.CustomControls.MtMaskedEditBox tbAmount;
        private prironor.Shared.UserControls.LoadStoredCommentButton btnStoredComments;
        private prironor.Shared.UserControls.LoadStoredCommentButton btnPrivateStoredComments;
        private prironor.Shared.UserControls.DuesCalculatorButton btnDuesCalculator;
    }
}
