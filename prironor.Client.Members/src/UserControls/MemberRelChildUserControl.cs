/*
 * Hosts the edit panel for one relationship between two members, with one group of controls for
 * this record's side and one for the other record's side. InitializeStart takes the caller's
 * member data and save/close buttons, builds the view model and wires the buttons. The
 * data-binding, record-change and validation overrides then connect the controls to the view model
 * and to the record currently being edited. Each time the edited record changes, every
 * record-bound control is unbound and then bound again to the new record, or left unbound when
 * there is none.
 */
using prironor.Client.Members.Services;
using prironor.Client.Members.ViewModels;
using prironor.Enum;
using prironor.Mef;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace prironor.Client.Members.UserControls
{
    public class MemberRelChildUserControl : MtListMaintChildUserControl
    {
        /// <summary>
        /// Save/close buttons owned by the hosting form; the Save button's Enabled is rebound for
        /// each record, and the Cancel text is switched by edit mode.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;
        /// <summary>
        /// Member data passed in by the caller; it goes to the view model and decides in
        /// SetupButtons whether member search and add-new are offered.
        /// </summary>
        private MemberDataContainer _memberData;

        public MemberRelChildUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null until InitializeStart builds it; every later override and handler in this class
        /// dereferences it.
        /// </summary>
        private MemberRelChildViewModel SourceVm { get; set; }


        /// <summary>
        /// On bad arguments or a failed view-model initialization, the error result is returned and
        /// the setup after that point never runs.
        /// </summary>
        protected override IResult InitializeStart(params Object[] args)
        {
            // The arguments must be a MemberDataContainer and then an ISaveCloseButtonControl, in
            // that order; the casts below depend on that order.
            if (!CheckArgs(args, typeof(MemberDataContainer), typeof(ISaveCloseButtonControl)))
            {
                // The error carries this control's type name; both fields stay unassigned.
                return new AppErrorInvalidArg(GetType().Name);
            }
            _memberData = (MemberDataContainer)args[0];
            _saveCloseButtons = (ISaveCloseButtonControl)args[1];

            // The license helper is taken from the MEF container and handed straight to the view
            // model, which is the only user of it here.
            var licService = MefService.GetExportedValue<ILicenseHelperService>();
            SourceVm = new MemberRelChildViewModel(this.VmSvcPkg, _memberData, licService);

            // The view model gets this control itself, so it can call back into the view.
            var initResult = SourceVm.Initialize(this);
            if (initResult.IsError)
            {
                return initResult;
            }
            // The record-change handler is subscribed only after the view model has initialized
            // without error; on a failed initialization no handlers or buttons are set up.
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;
            SetupButtons();
            // Only reached on success, so the view model's own success result is passed through
            // unchanged.
            return initResult;
        }
        /// <summary>
        /// Reads SourceVm's lists and selections, so it needs a view model that InitializeStart has
        /// already built.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            // Both type dropdowns are bound the same way: the list as DataSource, the item
            // property DisplayValueProperty as the shown text, and SelectedValue pushed back to
            // the view model as soon as the selection changes.
            BindingService.Set(ddActiveType, "DataSource", SourceVm, () => SourceVm.ActiveTypeList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddActiveType.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddActiveType, "SelectedValue", SourceVm, () => SourceVm.SelectedActiveType, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(ddAssocType, "DataSource", SourceVm, () => SourceVm.AssocTypeList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddAssocType.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddAssocType, "SelectedValue", SourceVm, () => SourceVm.SelectedAssocType, DataSourceUpdateMode.OnPropertyChanged, true);

            // The whole panel is enabled only while the view model is in edit mode.
            BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);
            return new Ok();
        }
        /// <summary>
        /// Runs each time the view model raises OnRecordToEditChanged, which InitializeStart
        /// subscribes to only after a successful initialization.
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged(Object sender, EventArgs e)
        {
            // Every binding on the edited record is dropped before any new one is made, so
            // controls never stay attached to the record that was replaced. If a new record-bound
            // control is added, remove it here as well as binding it below.
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(dtActiveDate);
            BindingService.Remove(tbActiveComments);
            BindingService.Remove(dtAssocDate);
            BindingService.Remove(tbAssocComment);
            BindingService.Remove(tbLinkedMemberName);
            BindingService.Remove(lblActiveSample);
            BindingService.Remove(lblAssocSample);

            // When there is no record to edit, the controls are left with no binding at all rather
            // than bound to null.
            if (SourceVm.RecordToEdit != null)
            {
                // Save is enabled only while the record being edited has unsaved changes.
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
                BindingService.Set(dtActiveDate, "NullableValue", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.RelDate, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tbActiveComments, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.RelComments, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(dtAssocDate, "NullableValue", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.RelDateRel, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tbAssocComment, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.RelCommentsRel, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.SetOneWay(tbLinkedMemberName, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.MemberIdRelFullName);
                BindingService.SetOneWay(lblActiveSample, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.SampleForLink);
                BindingService.SetOneWay(lblAssocSample, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.SampleForLinkRel);
            }
        }
        /// <summary>
        /// Appends one rule to the shared list and leaves any rules already in it in place.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            ValidationRule linkRule = new ValidationRule
            {
                TargetControl = tbLinkedMemberName,
                ErrorMessage = "Please choose an associated member.",
                ValidationTest = () =>
                {
                    // The linked-member box is read-only and filled only by binding to
                    // MemberIdRelFullName, so an empty box means no member has been chosen yet.
                    if (string.IsNullOrEmpty(tbLinkedMemberName.Text))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            };
            // Example: a record whose MemberIdRelFullName is empty leaves the box empty, the test
            // returns false, and the message is shown against the linked-member box.
            rules.Add(linkRule);
            return new Ok();
        }


        /// <summary>
        /// Returns the view model created in InitializeStart, which is null until initialization
        /// has run.
        /// </summary>
        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }
        /// <summary>
        /// Called once from InitializeStart; a second call would add each lambda handler a second
        /// time, so a click would run its action twice.
        /// </summary>
        private void SetupButtons()
        {
            // The Cancel button's text follows the edit mode of the child record.
            SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
                                                        {
                                                            _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
                                                        };
            // copy
            btnCopy.Image = Images.ButtonMoveRight24;
            btnCopy.ToolTipText = "Copy the Type, Date, and Comments.";
            btnCopy.ClickSecure += (e, p) =>
                                {
                                    // Copies this record's type, date and comments onto the other
                                    // record's side, as the tooltip says. There is no reverse
                                    // copy.
                                    SourceVm.CopySettingsToAssoc();
                                };
            // stored comment button
            btnActiveStoredComment.SetTargetTextBox(tbActiveComments);
            // Each stored-comment button fills only the comment box on its own side, matching the
            // group box it sits in.
            btnAssocStoredComment.SetTargetTextBox(tbAssocComment);
            // When the member data holds member-file reference data, the search and add-new
            // buttons are hidden and disabled. The early return also means neither button gets its
            // target, tooltip, click handler or security keyword.
            if (_memberData.ReferenceData?.ContainsKey(ReferenceDataType.MemberFile) == true)
            {
                // Hiding is not enough on its own, so each button is also disabled.
                btnQuickSelect.Enabled = false;
                btnQuickSelect.Visible = false;
                btnAddNew.Enabled = false;
                btnAddNew.Visible = false;
                return;
            }
            // A member picked from the search is handed to SetMemberRel as the single linked
            // member.
            btnQuickSelect.SetTargetForSingle(SourceVm.SetMemberRel, "Choose an existing member.");
            btnQuickSelect.ToolTipText = "Search for an existing member.";

            // Replaces the image that InitializeComponent loads from resources.
            btnAddNew.Image = Images.MenuAdd20;
            btnAddNew.ToolTipText = "Add a new member to automatically associate with this record.";
            btnAddNew.ClickSecure += (e, p) =>
                                     {
                                         SourceVm.AddNewAssoc();
                                     };
            // Adding a new member requires the ADD_MEM permission. The designer sets this
            // button's keyword to None, so this line is what applies the check.
            btnAddNew.SecurityKeyword = SecurityKey.ADD_MEM;
        }

        /// <summary>
        /// Control.Dispose also disposes every child control added to Controls, which covers all
        /// the designer-created controls below.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both group boxes with matching layouts, each holding a type dropdown, a sample
        /// label, a date box, a comment box and a stored-comment button, and places the
        /// linked-member box, search, add-new and copy buttons along the top and between the
        /// groups. The BeginInit/EndInit and SuspendLayout/ResumeLayout pairs hold back
        /// initialization and layout until every property has been set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemberRelChildUserControl));
            this.ddActiveType = new prironor.Shared.CustomControls.MtComboBox();
            this.lblActiveType = new prironor.Shared.CustomControls.MtLabel();
            this.dtActiveDate = new prironor.Shared.CustomControls.MtDateBox();
            this.tbActiveComments = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblActiveSample = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblActiveDate = new prironor.Shared.CustomControls.MtLabel();
            this.lblActiveComment = new prironor.Shared.CustomControls.MtLabel();
            this.btnActiveStoredComment = new prironor.Shared.UserControls.LoadStoredCommentButton();
            this.gbActiveRecord = new prironor.Shared.CustomControls.MtGroupBox();
            this.gbAssocRecord = new prironor.Shared.CustomControls.MtGroupBox();
            this.lblAssocType = new prironor.Shared.CustomControls.MtLabel();
            this.btnAssocStoredComment = new prironor.Shared.UserControls.LoadStoredCommentButton();
            this.ddAssocType = new prironor.Shared.CustomControls.MtComboBox();
            this.lblAssocComment = new prironor.Shared.CustomControls.MtLabel();
            this.dtAssocDate = new prironor.Shared.CustomControls.MtDateBox();
            this.lblAssocDate = new prironor.Shared.CustomControls.MtLabel();
            this.tbAssocComment = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblAssocSample = new prironor.Shared.CustomControls.MtLabelTitle();
            this.btnCopy = new prironor.Shared.CustomControls.MtImageButton();
            this.tbLinkedMemberName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblLinkedMember = new prironor.Shared.CustomControls.MtLabelTitle();
            this.btnQuickSelect = new prironor.Shared.UserControls.MemberQuickSelectButton();
            this.btnAddNew = new prironor.Shared.CustomControls.MtImageButtonField();
            ((System.ComponentModel.ISupportInitialize)(this.ddActiveType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActiveType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtActiveDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbActiveComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActiveSample)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActiveDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActiveComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnActiveStoredComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbActiveRecord)).BeginInit();
            this.gbActiveRecord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbAssocRecord)).BeginInit();
            this.gbAssocRecord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblAssocType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAssocStoredComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAssocType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAssocComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtAssocDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAssocDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAssocComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAssocSample)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinkedMemberName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLinkedMember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuickSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddNew)).BeginInit();
            this.SuspendLayout();
            // 
            // ddActiveType
            // 
            this.ddActiveType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddActiveType.AutoSize = false;
            this.ddActiveType.DefaultItemsCountInDropDown = 20;
            this.ddActiveType.Disabled = false;
            this.ddActiveType.DropDownAnimationEnabled = true;
            this.ddActiveType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddActiveType.Location = new System.Drawing.Point(90, 27);
            this.ddActiveType.MaxDropDownItems = 20;
            this.ddActiveType.Name = "ddActiveType";
            this.ddActiveType.Size = new System.Drawing.Size(166, 20);
            this.ddActiveType.TabIndex = 0;
            this.ddActiveType.ThemeName = "ControlDefault";
            this.ddActiveType.ToolTipText = null;
            // 
            // lblActiveType
            // 
            this.lblActiveType.AutoSize = false;
            this.lblActiveType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblActiveType.Location = new System.Drawing.Point(11, 27);
            this.lblActiveType.Name = "lblActiveType";
            this.lblActiveType.Size = new System.Drawing.Size(75, 20);
            this.lblActiveType.TabIndex = 1;
            this.lblActiveType.Text = "Type";
            this.lblActiveType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblActiveType.ThemeName = "ControlDefault";
            this.lblActiveType.ToolTipText = null;
            // 
            // dtActiveDate
            // 
            this.dtActiveDate.AutoSize = false;
            this.dtActiveDate.Disabled = false;
            this.dtActiveDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtActiveDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtActiveDate.Location = new System.Drawing.Point(90, 77);
            this.dtActiveDate.Name = "dtActiveDate";
            this.dtActiveDate.Size = new System.Drawing.Size(95, 20);
            this.dtActiveDate.TabIndex = 1;
            this.dtActiveDate.TabStop = false;
            this.dtActiveDate.Text = "03/01/2020";
            this.dtActiveDate.ThemeName = "ControlDefault";
            this.dtActiveDate.ToolTipText = null;
            this.dtActiveDate.Value = new System.DateTime(2020, 3, 1, 0, 0, 0, 0);
            // 
            // tbActiveComments
            // 
            this.tbActiveComments.Disabled = false;
            this.tbActiveComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbActiveComments.IsReadOnlyMt = false;
            this.tbActiveComments.Location = new System.Drawing.Point(90, 104);
            this.tbActiveComments.MaxLength = 100;
            this.tbActiveComments.Name = "tbActiveComments";
            this.tbActiveComments.ShowNullText = true;
            this.tbActiveComments.Size = new System.Drawing.Size(257, 93);
            this.tbActiveComments.TabIndex = 2;
            this.tbActiveComments.ToolTipText = null;
            // 
            // lblActiveSample
            // 
            this.lblActiveSample.AutoSize = false;
            this.lblActiveSample.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActiveSample.ForeColor = System.Drawing.Color.Navy;
            this.lblActiveSample.Location = new System.Drawing.Point(90, 53);
            this.lblActiveSample.Name = "lblActiveSample";
            this.lblActiveSample.Size = new System.Drawing.Size(299, 18);
            this.lblActiveSample.TabIndex = 5;
            this.lblActiveSample.Text = "i.e., John is the [Type] of Susan";
            this.lblActiveSample.ThemeName = "ControlDefault";
            this.lblActiveSample.ToolTipText = null;
            // 
            // lblActiveDate
            // 
            this.lblActiveDate.AutoSize = false;
            this.lblActiveDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblActiveDate.Location = new System.Drawing.Point(9, 77);
            this.lblActiveDate.Name = "lblActiveDate";
            this.lblActiveDate.Size = new System.Drawing.Size(75, 20);
            this.lblActiveDate.TabIndex = 6;
            this.lblActiveDate.Text = "Date";
            this.lblActiveDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblActiveDate.ThemeName = "ControlDefault";
            this.lblActiveDate.ToolTipText = null;
            // 
            // lblActiveComment
            // 
            this.lblActiveComment.AutoSize = false;
            this.lblActiveComment.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblActiveComment.Location = new System.Drawing.Point(11, 104);
            this.lblActiveComment.Name = "lblActiveComment";
            this.lblActiveComment.Size = new System.Drawing.Size(75, 20);
            this.lblActiveComment.TabIndex = 7;
            this.lblActiveComment.Text = "Comments";
            this.lblActiveComment.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblActiveComment.ThemeName = "ControlDefault";
            this.lblActiveComment.ToolTipText = null;
            // 
            // btnActiveStoredComment
            // 
            this.btnActiveStoredComment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnActiveStoredComment.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnActiveStoredComment.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnActiveStoredComment.Image = ((System.Drawing.Image)(resources.GetObject("btnActiveStoredComment.Image")));
            this.btnActiveStoredComment.Location = new System.Drawing.Point(350, 175);
            this.btnActiveStoredComment.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnActiveStoredComment.Name = "btnActiveStoredComment";
            this.btnActiveStoredComment.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnActiveStoredComment.Size = new System.Drawing.Size(22, 22);
            this.btnActiveStoredComment.TabIndex = 3;
            this.btnActiveStoredComment.Text = "loadStoredCommentButton1";
            this.btnActiveStoredComment.ThemeName = "ControlDefault";
            this.btnActiveStoredComment.ToolTipText = "";
            // 
            // gbActiveRecord
            // 
            this.gbActiveRecord.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbActiveRecord.Controls.Add(this.lblActiveType);
            this.gbActiveRecord.Controls.Add(this.btnActiveStoredComment);
            this.gbActiveRecord.Controls.Add(this.ddActiveType);
            this.gbActiveRecord.Controls.Add(this.lblActiveComment);
            this.gbActiveRecord.Controls.Add(this.dtActiveDate);
            this.gbActiveRecord.Controls.Add(this.lblActiveDate);
            this.gbActiveRecord.Controls.Add(this.tbActiveComments);
            this.gbActiveRecord.Controls.Add(this.lblActiveSample);
            this.gbActiveRecord.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gbActiveRecord.HeaderText = "Information to display on THIS record";
            this.gbActiveRecord.Location = new System.Drawing.Point(3, 39);
            this.gbActiveRecord.Name = "gbActiveRecord";
            this.gbActiveRecord.Size = new System.Drawing.Size(401, 207);
            this.gbActiveRecord.TabIndex = 2;
            this.gbActiveRecord.Text = "Information to display on THIS record";
            // 
            // gbAssocRecord
            // 
            this.gbAssocRecord.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbAssocRecord.Controls.Add(this.lblAssocType);
            this.gbAssocRecord.Controls.Add(this.btnAssocStoredComment);
            this.gbAssocRecord.Controls.Add(this.ddAssocType);
            this.gbAssocRecord.Controls.Add(this.lblAssocComment);
            this.gbAssocRecord.Controls.Add(this.dtAssocDate);
            this.gbAssocRecord.Controls.Add(this.lblAssocDate);
            this.gbAssocRecord.Controls.Add(this.tbAssocComment);
            this.gbAssocRecord.Controls.Add(this.lblAssocSample);
            this.gbAssocRecord.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gbAssocRecord.HeaderText = "Information to display on the OTHER record";
            this.gbAssocRecord.Location = new System.Drawing.Point(441, 39);
            this.gbAssocRecord.Name = "gbAssocRecord";
            this.gbAssocRecord.Size = new System.Drawing.Size(401, 207);
            this.gbAssocRecord.TabIndex = 5;
            this.gbAssocRecord.Text = "Information to display on the OTHER record";
            // 
            // lblAssocType
            // 
            this.lblAssocType.AutoSize = false;
            this.lblAssocType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAssocType.Location = new System.Drawing.Point(11, 27);
            this.lblAssocType.Name = "lblAssocType";
            this.lblAssocType.Size = new System.Drawing.Size(75, 20);
            this.lblAssocType.TabIndex = 1;
            this.lblAssocType.Text = "Type";
            this.lblAssocType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAssocType.ThemeName = "ControlDefault";
            this.lblAssocType.ToolTipText = null;
            // 
            // btnAssocStoredComment
            // 
            this.btnAssocStoredComment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAssocStoredComment.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnAssocStoredComment.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnAssocStoredComment.Image = ((System.Drawing.Image)(resources.GetObject("btnAssocStoredComment.Image")));
            this.btnAssocStoredComment.Location = new System.Drawing.Point(350, 175);
            this.btnAssocStoredComment.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnAssocStoredComment.Name = "btnAssocStoredComment";
            this.btnAssocStoredComment.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnAssocStoredComment.Size = new System.Drawing.Size(22, 22);
            this.btnAssocStoredComment.TabIndex = 3;
            this.btnAssocStoredComment.Text = "loadStoredCommentButton1";
            this.btnAssocStoredComment.ThemeName = "ControlDefault";
            this.btnAssocStoredComment.ToolTipText = "";
            // 
            // ddAssocType
            // 
            this.ddAssocType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddAssocType.AutoSize = false;
            this.ddAssocType.DefaultItemsCountInDropDown = 20;
            this.ddAssocType.Disabled = false;
            this.ddAssocType.DropDownAnimationEnabled = true;
            this.ddAssocType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddAssocType.Location = new System.Drawing.Point(90, 27);
            this.ddAssocType.MaxDropDownItems = 20;
            this.ddAssocType.Name = "ddAssocType";
            this.ddAssocType.Size = new System.Drawing.Size(166, 20);
            this.ddAssocType.TabIndex = 0;
            this.ddAssocType.ThemeName = "ControlDefault";
            this.ddAssocType.ToolTipText = null;
            // 
            // lblAssocComment
            // 
            this.lblAssocComment.AutoSize = false;
            this.lblAssocComment.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAssocComment.Location = new System.Drawing.Point(11, 104);
            this.lblAssocComment.Name = "lblAssocComment";
            this.lblAssocComment.Size = new System.Drawing.Size(75, 20);
            this.lblAssocComment.TabIndex = 7;
            this.lblAssocComment.Text = "Comments";
            this.lblAssocComment.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAssocComment.ThemeName = "ControlDefault";
            this.lblAssocComment.ToolTipText = null;
            // 
            // dtAssocDate
            // 
            this.dtAssocDate.AutoSize = false;
            this.dtAssocDate.Disabled = false;
            this.dtAssocDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtAssocDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtAssocDate.Location = new System.Drawing.Point(90, 77);
            this.dtAssocDate.Name = "dtAssocDate";
            this.dtAssocDate.Size = new System.Drawing.Size(95, 20);
            this.dtAssocDate.TabIndex = 1;
            this.dtAssocDate.TabStop = false;
            this.dtAssocDate.Text = "03/01/2020";
            this.dtAssocDate.ThemeName = "ControlDefault";
            this.dtAssocDate.ToolTipText = null;
            this.dtAssocDate.Value = new System.DateTime(2020, 3, 1, 0, 0, 0, 0);
            // 
            // lblAssocDate
            // 
            this.lblAssocDate.AutoSize = false;
            this.lblAssocDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAssocDate.Location = new System.Drawing.Point(9, 77);
            this.lblAssocDate.Name = "lblAssocDate";
            this.lblAssocDate.Size = new System.Drawing.Size(75, 20);
            this.lblAssocDate.TabIndex = 6;
            this.lblAssocDate.Text = "Date";
            this.lblAssocDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAssocDate.ThemeName = "ControlDefault";
            this.lblAssocDate.ToolTipText = null;
            // 
            // tbAssocComment
            // 
            this.tbAssocComment.Disabled = false;
            this.tbAssocComment.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbAssocComment.IsReadOnlyMt = false;
            this.tbAssocComment.Location = new System.Drawing.Point(90, 104);
            this.tbAssocComment.MaxLength = 100;
            this.tbAssocComment.Name = "tbAssocComment";
            this.tbAssocComment.ShowNullText = true;
            this.tbAssocComment.Size = new System.Drawing.Size(257, 93);
            this.tbAssocComment.TabIndex = 2;
            this.tbAssocComment.ToolTipText = null;
            // 
            // lblAssocSample
            // 
            this.lblAssocSample.AutoSize = false;
            this.lblAssocSample.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAssocSample.ForeColor = System.Drawing.Color.Navy;
            this.lblAssocSample.Location = new System.Drawing.Point(90, 53);
            this.lblAssocSample.Name = "lblAssocSample";
            this.lblAssocSample.Size = new System.Drawing.Size(299, 18);
            this.lblAssocSample.TabIndex = 5;
            this.lblAssocSample.Text = "i.e., Susan is the [Type] of Bob";
            this.lblAssocSample.ThemeName = "ControlDefault";
            this.lblAssocSample.ToolTipText = null;
            // 
            // btnCopy
            // 
            this.btnCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCopy.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnCopy.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCopy.Location = new System.Drawing.Point(409, 59);
            this.btnCopy.Margin = new System.Windows.Forms.Padding(2);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.RootElement.EnableBorderHighlight = false;
            this.btnCopy.RootElement.EnableFocusBorder = false;
            this.btnCopy.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnCopy.Size = new System.Drawing.Size(27, 27);
            this.btnCopy.TabIndex = 4;
            this.btnCopy.Text = "mtImageButton1";
            this.btnCopy.ThemeName = "ControlDefault";
            this.btnCopy.ToolTipText = "";
            // 
            // tbLinkedMemberName
            // 
            this.tbLinkedMemberName.BackColor = System.Drawing.SystemColors.Info;
            this.tbLinkedMemberName.CausesValidation = false;
            this.tbLinkedMemberName.Disabled = false;
            this.tbLinkedMemberName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbLinkedMemberName.IsReadOnly = true;
            this.tbLinkedMemberName.IsReadOnlyMt = true;
            this.tbLinkedMemberName.Location = new System.Drawing.Point(93, 4);
            this.tbLinkedMemberName.MaxLength = 100;
            this.tbLinkedMemberName.Name = "tbLinkedMemberName";
            this.tbLinkedMemberName.NullText = "Click to search for or add a member -->";
            this.tbLinkedMemberName.ShowNullText = true;
            this.tbLinkedMemberName.Size = new System.Drawing.Size(311, 20);
            this.tbLinkedMemberName.TabIndex = 11;
            this.tbLinkedMemberName.ToolTipText = null;
            // 
            // lblLinkedMember
            // 
            this.lblLinkedMember.AutoSize = false;
            this.lblLinkedMember.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinkedMember.Location = new System.Drawing.Point(3, 4);
            this.lblLinkedMember.Name = "lblLinkedMember";
            this.lblLinkedMember.Size = new System.Drawing.Size(84, 18);
            this.lblLinkedMember.TabIndex = 13;
            this.lblLinkedMember.Text = "Associate to";
            this.lblLinkedMember.ThemeName = "ControlDefault";
            this.lblLinkedMember.ToolTipText = null;
            // 
            // btnQuickSelect
            // 
            this.btnQuickSelect.CausesValidation = false;
            this.btnQuickSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuickSelect.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnQuickSelect.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnQuickSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnQuickSelect.Image")));
            this.btnQuickSelect.Location = new System.Drawing.Point(409, 2);
            this.btnQuickSelect.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnQuickSelect.Name = "btnQuickSelect";
            this.btnQuickSelect.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnQuickSelect.Size = new System.Drawing.Size(22, 22);
            this.btnQuickSelect.TabIndex = 0;
            this.btnQuickSelect.Text = "memberQuickSelectButton1";
            this.btnQuickSelect.ThemeName = "ControlDefault";
            this.btnQuickSelect.ToolTipText = "";
            // 
            // btnAddNew
            // 
            this.btnAddNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddNew.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnAddNew.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnAddNew.Image = ((System.Drawing.Image)(resources.GetObject("btnAddNew.Image")));
            this.btnAddNew.Location = new System.Drawing.Point(433, 2);
            this.btnAddNew.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnAddNew.Size = new System.Drawing.Size(22, 22);
            this.btnAddNew.TabIndex = 1;
            this.btnAddNew.Text = "mtImageButtonField1";
            this.btnAddNew.ThemeName = "ControlDefault";
            this.btnAddNew.ToolTipText = "";
            // 
            // MemberRelChildUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnAddNew);
            this.Controls.Add(this.btnQuickSelect);
            this.Controls.Add(this.lblLinkedMember);
            this.Controls.Add(this.tbLinkedMemberName);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.gbAssocRecord);
            this.Controls.Add(this.gbActiveRecord);
            this.Name = "MemberRelChildUserControl";
            this.Size = new System.Drawing.Size(848, 252);
            ((System.ComponentModel.ISupportInitialize)(this.ddActiveType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActiveType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtActiveDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbActiveComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActiveSample)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActiveDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActiveComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnActiveStoredComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbActiveRecord)).EndInit();
            this.gbActiveRecord.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbAssocRecord)).EndInit();
            this.gbAssocRecord.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblAssocType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAssocStoredComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAssocType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAssocComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtAssocDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAssocDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAssocComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAssocSample)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinkedMemberName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLinkedMember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuickSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddNew)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Nothing in InitializeComponent assigns this container, so the check in Dispose finds it
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private prironor.Shared.CustomControls.MtComboBox ddActiveType;
        private prironor.Shared.CustomControls.MtLabel lblActiveType;
        private prironor.Shared.CustomControls.MtDateBox dtActiveDate;
        private prironor.Shared.CustomControls.MtTextBoxControl tbActiveComments;
        private prironor.Shared.CustomControls.MtLabelTitle lblActiveSample;
        private prironor.Shared.CustomControls.MtLabel lblActiveDate;
        private prironor.Shared.CustomControls.MtLabel lblActiveComment;
        private prironor.Shared.UserControls.LoadStoredCommentButton btnActiveStoredComment;
        private prironor.Shared.CustomControls.MtGroupBox gbActiveRecord;
        private prironor.Shared.CustomControls.MtGroupBox gbAssocRecord;
        private prironor.Shared.CustomControls.MtLabel lblAssocType;
        private prironor.Shared.UserControls.LoadStoredCommentButton btnAssocStoredComment;
        private prironor.Shared.CustomControls.MtComboBox ddAssocType;
        private prironor.Shared.CustomControls.MtLabel lblAssocComment;
        private prironor.Shared.CustomControls.MtDateBox dtAssocDate;
        private prironor.Shared.CustomControls.MtLabel lblAssocDate;
        private prironor.Shared.CustomControls.MtTextBoxControl tbAssocComment;
        private prironor.Shared.CustomControls.MtLabelTitle lblAssocSample;
        private prironor.Shared.CustomControls.MtImageButton btnCopy;
        /// <summary>
        /// Read-only and excluded from validation on focus change; its text comes only from the
        /// binding set in SourceVm_OnRecordToEditChanged.
        /// </summary>
        private prironor.Shared.CustomControls.MtTextBoxControl tbLinkedMemberName;
        private prironor.Shared.CustomControls.MtLabelTitle lblLinkedMember;
        private prironor.Shared.UserControls.MemberQuickSelectButton btnQuickSelect;
        private prironor.Shared.CustomControls.MtImageButtonField btnAddNew;
    }
}
