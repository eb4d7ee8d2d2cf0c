/*
 * Edits one item-usage record for a member: a category and an item chosen from drop-downs, two
 * dates, two numbers, two texts and a comment. InitializeStart takes the member data and the
 * shared save/close buttons, creates the view model and hooks its events. InitializeDataBindings
 * then ties the drop-downs and the panel's enabled state to the view model, and
 * InitializeValidation requires both selections. Whenever the view model moves to another record,
 * the field bindings are torn down and rebuilt against that record, and the Save button follows
 * its dirty flag. The member's label list decides which optional fields appear, what they are
 * called and where they sit.
 */
namespace prironor.Client.Members.UserControls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Enum;
    using prironor.Client.Members.Services;
    using prironor.Client.Members.ViewModels;
    using prironor.Shared.Base;
    using prironor.Shared.Interfaces.Args;
    using prironor.Shared.Interfaces.Exceptions;
    using prironor.Shared.Interfaces.UserControls;
    using prironor.Shared.Interfaces.ViewModels;
    using prironor.Shared.Results;
    using prironor.Shared.Services;

    /// <summary>
    /// MemberItemUsageChildUserControl
    /// </summary>
    public class MemberItemUsageChildUserControl : MtListMaintChildUserControl
    {
        /// <summary>
        /// Set once in InitializeStart. It is handed to the view model and read by SetItemLabels
        /// for ItemLabelList.
        /// </summary>
        private MemberDataContainer _memberData;
        /// <summary>
        /// The designer creates these controls. The number and text fields and the second date
        /// start hidden, and only SetItemLabels can show them.
        /// </summary>
        private prironor.Shared.CustomControls.MtTextBoxControl tbComments;
        private prironor.Shared.CustomControls.MtComboBox ddCategory;
        private prironor.Shared.CustomControls.MtDateBox dtDateValue2;
        private prironor.Shared.CustomControls.MtDateBox dtDateValue1;
        private prironor.Shared.CustomControls.MtLabel lblComments;
        private prironor.Shared.CustomControls.MtLabel lblCategory;
        private prironor.Shared.CustomControls.MtLabel lblDateValue2;
        private prironor.Shared.CustomControls.MtLabel lblDateValue1;
        private prironor.Shared.CustomControls.MtComboBox ddItem;
        private prironor.Shared.CustomControls.MtLabel lblItem;
        private prironor.Shared.CustomControls.MtLabel lblTextValue2;
        private prironor.Shared.CustomControls.MtMaskedEditBox emNumberValue1;
        private prironor.Shared.CustomControls.MtLabel lblNumberValue1;
        private prironor.Shared.CustomControls.MtLabel lblNumberValue2;
        private prironor.Shared.CustomControls.MtMaskedEditBox emNumberValue2;
        private prironor.Shared.CustomControls.MtLabel lblTextValue1;
        private prironor.Shared.CustomControls.MtTextBoxControl tbTextValue1;
        private prironor.Shared.CustomControls.MtTextBoxControl tbTextValue2;
        /// <summary>
        /// Supplied by the caller and shared with it, not created here. Its SaveButton is rebound
        /// on every record change, and its Cancel text follows the edit mode.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;
        /// <summary>
        /// Holds toolTip1 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ToolTip toolTip1;
        private prironor.Shared.UserControls.LoadStoredCommentButton btnStoredComments;

        /// <summary>
        /// Only the controls are built here. SourceVm stays null until InitializeStart succeeds.
        /// </summary>
        public MemberItemUsageChildUserControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The record-change handler, InitializeDataBindings and SetupButtons dereference this
        /// without a null check, so they depend on InitializeStart having created it.
        /// </summary>
        private MemberItemUsageChildViewModel SourceVm { get; set; }

        /// <summary>
        /// SourceVm_OnRecordToEditChanged
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs e</param>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            //remove existing bindings
            BindingService.Remove(_saveCloseButtons.SaveButton);

            // Removal runs even when the new RecordToEdit is null. In that case every field ends
            // up unbound and the Save button no longer follows any dirty flag.
            BindingService.Remove(this.dtDateValue1);
            BindingService.Remove(this.dtDateValue2);
            BindingService.Remove(this.emNumberValue1);
            BindingService.Remove(this.emNumberValue2);
            BindingService.Remove(this.tbComments);
            BindingService.Remove(this.tbTextValue1);
            BindingService.Remove(this.tbTextValue2);

            //create new bindings
            if (this.SourceVm.RecordToEdit != null)
            {
                //dirty flag controls Save button.
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", this.SourceVm.RecordToEdit, () => this.SourceVm.RecordToEdit.IsDirty);

                // The date boxes bind through NullableValue so an empty date can reach the record
                // as null.
                BindingService.Set(
                    this.dtDateValue1,
                    "NullableValue",
                    this.SourceVm.RecordToEdit,
                    () => this.SourceVm.RecordToEdit.DateValue1,
                    DataSourceUpdateMode.OnPropertyChanged,
                    true);

                // The second date is bound even while it stays hidden, so the record keeps
                // whatever value it already had.
                BindingService.Set(
                    this.dtDateValue2,
                    "NullableValue",
                    this.SourceVm.RecordToEdit,
                    () => this.SourceVm.RecordToEdit.DateValue2,
                    DataSourceUpdateMode.OnPropertyChanged,
                    true);

                // The masked boxes drop prompt and literal characters from Text, so the record
                // receives only the typed characters.
                BindingService.Set(
                    this.emNumberValue1,
                    "Text",
                    this.SourceVm.RecordToEdit,
                    () => this.SourceVm.RecordToEdit.NumberValue1,
                    DataSourceUpdateMode.OnPropertyChanged,
                    true);

                // Like the first number box, this binding exists whether or not SetItemLabels
                // shows the field.
                BindingService.Set(
                    this.emNumberValue2,
                    "Text",
                    this.SourceVm.RecordToEdit,
                    () => this.SourceVm.RecordToEdit.NumberValue2,
                    DataSourceUpdateMode.OnPropertyChanged,
                    true);

                BindingService.Set(
                    this.tbTextValue1,
                    "Text",
                    this.SourceVm.RecordToEdit,
                    () => this.SourceVm.RecordToEdit.TextValue1,
                    DataSourceUpdateMode.OnPropertyChanged,
                    true);

                BindingService.Set(
                    this.tbTextValue2,
                    "Text",
                    this.SourceVm.RecordToEdit,
                    () => this.SourceVm.RecordToEdit.TextValue2,
                    DataSourceUpdateMode.OnPropertyChanged,
                    true);

                // The designer limits Comments to 100 typed characters, and each text value to 20.
                BindingService.Set(
                    this.tbComments,
                    "Text",
                    this.SourceVm.RecordToEdit,
                    () => this.SourceVm.RecordToEdit.Comment,
                    DataSourceUpdateMode.OnPropertyChanged,
                    true);
            }
        }

        /// <summary>
        /// InitializeStart
        /// </summary>
        /// <param name="args">MemberDataContainer</param>
        /// <returns>IResult</returns>
        protected override IResult InitializeStart(object[] args)
        {
            // This holds the view model's Initialize result, which is also the method's return
            // value on success.
            IResult result;

            // The caller must pass exactly a MemberDataContainer followed by an
            // ISaveCloseButtonControl; either one missing or in the wrong order ends here.
            if (!CheckArgs(args, new[] { typeof(MemberDataContainer), typeof(ISaveCloseButtonControl) }))
            {
                // On this early return no field is assigned and SourceVm stays null, so nothing
                // that depends on it may run.
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }

            // These casts rely on the type and order check above.
            this._memberData = (MemberDataContainer)args[0];
            this._saveCloseButtons = (ISaveCloseButtonControl)args[1];

            //instantiate view model
            this.SourceVm = new MemberItemUsageChildViewModel(this.VmSvcPkg, this._memberData);
            // If the view model fails to initialize, its error is returned before any events,
            // labels or buttons are set up.
            result = this.SourceVm.Initialize(this);

            // An error leaves SourceVm assigned but with no handlers, labels or button setup
            // attached.
            if (result.IsError)
            {
                return result;
            }

            //setup events
            this.SourceVm.OnRecordToEditChanged -= this.SourceVm_OnRecordToEditChanged;
            // Unsubscribing first keeps a repeated InitializeStart from attaching the handler
            // twice, which would rebuild every binding twice per record change.
            this.SourceVm.OnRecordToEditChanged += this.SourceVm_OnRecordToEditChanged;

            // Labels are set after the view model exists but rely only on _memberData, which was
            // assigned above.
            this.SetItemLabels();

            // SetupButtons subscribes to SourceVm, so it must run after the view model is created.
            this.SetupButtons();

            // The view model's own result is passed through instead of a new Ok.
            return result;
        }

        /// <summary>
        /// InitializeDataBindings
        /// </summary>
        /// <returns>IResult</returns>
        protected override IResult InitializeDataBindings()
        {
            // The list is bound before SelectedValue so the selection has items to match against.
            BindingService.Set(
                this.ddCategory,
                "DataSource",
                this.SourceVm,
                () => this.SourceVm.CategoryList,
                DataSourceUpdateMode.OnPropertyChanged,
                true);
            // Each list element is shown through its DisplayValueProperty member. This is set
            // after the DataSource binding, in the same order as the item drop-down below.
            this.ddCategory.DisplayMember = "DisplayValueProperty";

            // Selection changes are written back to SelectedCategory as they happen, and the
            // validation rule reads that value.
            BindingService.Set(
                this.ddCategory,
                "SelectedValue",
                this.SourceVm,
                () => this.SourceVm.SelectedCategory,
                DataSourceUpdateMode.OnPropertyChanged,
                true);

            // The item drop-down repeats the category pattern: list first, then display member,
            // then selection.
            BindingService.Set(
                this.ddItem,
                "DataSource",
                this.SourceVm,
                () => this.SourceVm.ItemList,
                DataSourceUpdateMode.OnPropertyChanged,
                true);
            this.ddItem.DisplayMember = "DisplayValueProperty";
            // SelectedItem on the view model, not the control's text, is what rule2 tests.
            BindingService.Set(
                this.ddItem,
                "SelectedValue",
                this.SourceVm,
                () => this.SourceVm.SelectedItem,
                DataSourceUpdateMode.OnPropertyChanged,
                true);

            // The whole panel, including both drop-downs, is disabled whenever the view model is
            // not in edit mode.
            BindingService.SetOneWay(this, "Enabled", this.SourceVm, () => this.SourceVm.IsEditMode);

            // Binding setup has no failure path of its own, so it always reports Ok.
            return new Ok();
        }

        /// <summary>
        /// InitializeValidation
        /// </summary>
        /// <param name="rules">IList of ValidationRule</param>
        /// <returns>IResult</returns>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // The test reads the view model's selection rather than the control. The rule
            // therefore passes only after the binding has pushed a selection back.
            var rule1 = new ValidationRule
            {
                TargetControl = this.ddCategory,
                ErrorMessage = "Please select a value.",
                ValidationTest = delegate
                {
                    // The null-conditional lets validation run before SourceVm exists; in that
                    // case the rule fails.
                    if (this.SourceVm?.SelectedCategory == null)
                    {
                        return false;
                    }

                    return true;
                },
            };
            // Rules are appended to the caller's list without clearing it, so rules added earlier
            // are kept.
            rules.Add(rule1);

            // This is the same pattern as rule1, checked against SelectedItem.
            var rule2 = new ValidationRule
            {
                TargetControl = this.ddItem,
                ErrorMessage = "Please select a value.",
                ValidationTest = delegate
                {
                    // A missing view model and an empty selection both fail the rule.
                    if (this.SourceVm?.SelectedItem == null)
                    {
                        return false;
                    }

                    return true;
                },
            };
            rules.Add(rule2);

            return new Ok();
        }

        /// <summary>
        /// For ViewModel access only
        /// </summary>
        public override IListMaintChildViewModelBase GetSourceViewModel() => this.SourceVm;

        /// <summary>
        /// The edit-mode handler is a lambda, so it cannot be removed with -=. Each call adds one
        /// more subscriber.
        /// </summary>
        private void SetupButtons()
        {
            // The Cancel button's text follows the view model's edit mode each time that mode
            // changes.
            this.SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
            {
                //set cancel button text from viewModel edit mode
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };

            // The stored-comment button writes into the Comments box.
            this.btnStoredComments.SetTargetTextBox(this.tbComments);
            // This sets the same value the designer already gives the button.
            this.btnStoredComments.SecurityKeyword = SecurityKey.None;
        }

        /// <summary>
        /// Set alias on each label on the screen using customized label from _memberData.ItemLabelList.
        /// </summary>
        private void SetItemLabels()
        {
            // The first date label is not filtered on IsActive, so it is renamed whenever any
            // matching entry exists; the field itself is always visible.
            var itemLabel = _memberData.ItemLabelList.FirstOrDefault(p => p.ColumnName == "assigned_date");
            // Only the first entry with that column name is used, and later duplicates are
            // ignored.
            if (itemLabel != null)
            {
                // Without a matching entry, the label keeps its designer caption "Date1" and gets
                // no tooltip.
                this.lblDateValue1.Text = itemLabel.LabelText;
                this.lblDateValue1.ToolTipText = "A custom name for this label can be set via Preferences.";
            }

            // The second date field is hidden by the designer and appears only when an active
            // label entry exists for it.
            itemLabel = _memberData.ItemLabelList.FirstOrDefault(p => p.ColumnName == "assigned_date2" && p.IsActive);
            if (itemLabel != null)
            {
                this.lblDateValue2.Text = itemLabel.LabelText;
                // The label and its box are shown together, so neither appears without the other.
                this.lblDateValue2.Show();
                this.dtDateValue2.Show();
                this.lblDateValue2.ToolTipText = "A custom name for this label can be set via Preferences.";
            }

            // The four designer positions of the number and text fields form slots 1 to 4, filled
            // in order by the active fields. This avoids gaps: if only "assigned_nbr2" and
            // "assigned_text" are active, Number 2 moves to slot 1 (312, 5) and Text 1 to slot 2
            // (312, 29).
            var locations = new Dictionary<int, System.Drawing.Point>
            {
                    { 1, this.lblNumberValue1.Location },
                    { 2, this.lblNumberValue2.Location },
                    { 3, this.lblTextValue1.Location },
                    { 4, this.lblTextValue2.Location },
            };

            // Each input box moves to the slot with the same number as its label, so a label and
            // its box stay together.
            var boxLocations = new Dictionary<int, System.Drawing.Point>
            {
                    { 1, this.emNumberValue1.Location },
                    { 2, this.emNumberValue2.Location },
                    { 3, this.tbTextValue1.Location },
                    { 4, this.tbTextValue2.Location },
            };

            // This is the next free slot; it goes up only when a field is shown.
            var displayOrder = 1;

            // Without an active label entry, a field keeps its designer setting of hidden, and its
            // slot goes to the next active field.
            var numberValue1 = _memberData.ItemLabelList.FirstOrDefault(p => p.ColumnName == "assigned_nbr" && p.IsActive);
            // Each optional field takes the first active entry for its column name. The fields are
            // checked in a fixed order: number 1, number 2, text 1, text 2.
            if (numberValue1 != null)
            {
                this.lblNumberValue1.Text = numberValue1.LabelText;
                // displayOrder starts at 1 and at most three fields can raise it before the last
                // lookup, so it always stays within keys 1 to 4.
                this.lblNumberValue1.Location = locations[displayOrder];
                this.emNumberValue1.Location = boxLocations[displayOrder];
                this.lblNumberValue1.Show();
                this.emNumberValue1.Show();
                this.lblNumberValue1.ToolTipText = "A custom name for this label can be set via Preferences.";
                displayOrder++;
            }

            // If number 1 is inactive, displayOrder is still 1 here, and number 2 takes slot 1.
            var numberValue2 = _memberData.ItemLabelList.FirstOrDefault(p => p.ColumnName == "assigned_nbr2" && p.IsActive);
            if (numberValue2 != null)
            {
                this.lblNumberValue2.Text = numberValue2.LabelText;
                // Each box moves to the slot with the same number as its label, so the two stay
                // aligned.
                this.lblNumberValue2.Location = locations[displayOrder];
                this.emNumberValue2.Location = boxLocations[displayOrder];
                this.lblNumberValue2.Show();
                this.emNumberValue2.Show();
                this.lblNumberValue2.ToolTipText = "A custom name for this label can be set via Preferences.";
                displayOrder++;
            }

            // The slot this field gets is one plus the number of active number fields before it.
            // For example, with both numbers active it lands in slot 3.
            var textValue1 = _memberData.ItemLabelList.FirstOrDefault(p => p.ColumnName == "assigned_text" && p.IsActive);
            if (textValue1 != null)
            {
                this.lblTextValue1.Text = textValue1.LabelText;
                this.lblTextValue1.Location = locations[displayOrder];
                this.tbTextValue1.Location = boxLocations[displayOrder];
                this.lblTextValue1.Show();
                this.tbTextValue1.Show();
                this.lblTextValue1.ToolTipText = "A custom name for this label can be set via Preferences.";
                displayOrder++;
            }

            // This is the last possible field, so the slot count does not need to go up after it.
            var textValue2 = _memberData.ItemLabelList.FirstOrDefault(p => p.ColumnName == "assigned_text2" && p.IsActive);
            // When all four fields are active this takes slot 4, so it stays at its designer
            // position.
            if (textValue2 != null)
            {
                this.lblTextValue2.Text = textValue2.LabelText;
                // With only this field active, displayOrder is 1, and it moves to the first slot.
                this.lblTextValue2.Location = locations[displayOrder];
                this.tbTextValue2.Location = boxLocations[displayOrder];
                this.lblTextValue2.Show();
                this.tbTextValue2.Show();
                this.lblTextValue2.ToolTipText = "A custom name for this label can be set via Preferences.";
            }
        }

        /// <summary>
        /// Dispose method
        /// </summary>
        /// <param name="disposing">component container dispose flag</param>
        protected override void Dispose(bool disposing)
        {
            // Only components held in the container, such as the tool tip, are disposed here; the
            // child controls are disposed by the base class through its Controls collection.
            if (disposing && (this.components != null))
            {
                // Disposing the container also disposes toolTip1, which was created with it.
                this.components.Dispose();
            }

            // The base call runs whether or not disposing is true, so base cleanup is never
            // skipped.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemberItemUsageChildUserControl));
            this.tbComments = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.ddCategory = new prironor.Shared.CustomControls.MtComboBox();
            this.dtDateValue2 = new prironor.Shared.CustomControls.MtDateBox();
            this.dtDateValue1 = new prironor.Shared.CustomControls.MtDateBox();
            this.lblComments = new prironor.Shared.CustomControls.MtLabel();
            this.lblCategory = new prironor.Shared.CustomControls.MtLabel();
            this.lblDateValue2 = new prironor.Shared.CustomControls.MtLabel();
            this.lblDateValue1 = new prironor.Shared.CustomControls.MtLabel();
            this.ddItem = new prironor.Shared.CustomControls.MtComboBox();
            this.lblItem = new prironor.Shared.CustomControls.MtLabel();
            this.emNumberValue1 = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.lblNumberValue1 = new prironor.Shared.CustomControls.MtLabel();
            this.lblNumberValue2 = new prironor.Shared.CustomControls.MtLabel();
            this.emNumberValue2 = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.lblTextValue1 = new prironor.Shared.CustomControls.MtLabel();
            this.lblTextValue2 = new prironor.Shared.CustomControls.MtLabel();
            this.tbTextValue1 = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbTextValue2 = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnStoredComments = new prironor.Shared.UserControls.LoadStoredCommentButton();
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateValue2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateValue1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateValue2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateValue1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emNumberValue1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNumberValue1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNumberValue2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emNumberValue2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTextValue1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTextValue2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTextValue1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTextValue2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).BeginInit();
            this.SuspendLayout();
            // 
            // tbComments
            // 
            this.tbComments.AutoScroll = true;
            this.tbComments.IsReadOnlyMt = false;
            this.tbComments.Location = new System.Drawing.Point(98, 111);
            this.tbComments.MaxLength = 100;
            this.tbComments.Multiline = true;
            this.tbComments.Name = "tbComments";
            this.tbComments.ShowNullText = true;
            this.tbComments.Size = new System.Drawing.Size(449, 77);
            this.tbComments.TabIndex = 8;
            this.tbComments.ThemeName = "ControlDefault";
            // 
            // ddCategory
            // 
            this.ddCategory.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddCategory.AutoSize = false;
            this.ddCategory.DefaultItemsCountInDropDown = 20;
            this.ddCategory.Location = new System.Drawing.Point(98, 3);
            this.ddCategory.MaxDropDownItems = 20;
            this.ddCategory.Name = "ddCategory";
            this.ddCategory.Size = new System.Drawing.Size(180, 20);
            this.ddCategory.TabIndex = 0;
            this.ddCategory.ThemeName = "ControlDefault";
            // 
            // dtDateValue2
            // 
            this.dtDateValue2.AutoSize = false;
            this.dtDateValue2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDateValue2.Location = new System.Drawing.Point(98, 84);
            this.dtDateValue2.Name = "dtDateValue2";
            this.dtDateValue2.Size = new System.Drawing.Size(95, 22);
            this.dtDateValue2.TabIndex = 3;
            this.dtDateValue2.TabStop = false;
            this.dtDateValue2.ThemeName = "ControlDefault";
            this.dtDateValue2.Value = new System.DateTime(0);
            this.dtDateValue2.Visible = false;
            // 
            // dtDateValue1
            // 
            this.dtDateValue1.AutoSize = false;
            this.dtDateValue1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDateValue1.Location = new System.Drawing.Point(98, 56);
            this.dtDateValue1.Name = "dtDateValue1";
            this.dtDateValue1.Size = new System.Drawing.Size(95, 22);
            this.dtDateValue1.TabIndex = 2;
            this.dtDateValue1.TabStop = false;
            this.dtDateValue1.ThemeName = "ControlDefault";
            this.dtDateValue1.Value = new System.DateTime(0);
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = false;
            this.lblComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblComments.ForeColor = System.Drawing.Color.Black;
            this.lblComments.Location = new System.Drawing.Point(3, 111);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(89, 20);
            this.lblComments.TabIndex = 39;
            this.lblComments.Text = "Comments";
            this.lblComments.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComments.ThemeName = "ControlDefault";
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = false;
            this.lblCategory.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCategory.ForeColor = System.Drawing.Color.Black;
            this.lblCategory.Location = new System.Drawing.Point(3, 3);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(89, 20);
            this.lblCategory.TabIndex = 30;
            this.lblCategory.Text = "Category";
            this.lblCategory.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCategory.ThemeName = "ControlDefault";
            // 
            // lblDateValue2
            // 
            this.lblDateValue2.AutoSize = false;
            this.lblDateValue2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDateValue2.ForeColor = System.Drawing.Color.Black;
            this.lblDateValue2.Location = new System.Drawing.Point(3, 85);
            this.lblDateValue2.Name = "lblDateValue2";
            this.lblDateValue2.Size = new System.Drawing.Size(88, 20);
            this.lblDateValue2.TabIndex = 29;
            this.lblDateValue2.Text = "Date2";
            this.lblDateValue2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDateValue2.ThemeName = "ControlDefault";
            this.lblDateValue2.Visible = false;
            // 
            // lblDateValue1
            // 
            this.lblDateValue1.AutoSize = false;
            this.lblDateValue1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDateValue1.ForeColor = System.Drawing.Color.Black;
            this.lblDateValue1.Location = new System.Drawing.Point(3, 57);
            this.lblDateValue1.Name = "lblDateValue1";
            this.lblDateValue1.Size = new System.Drawing.Size(89, 20);
            this.lblDateValue1.TabIndex = 28;
            this.lblDateValue1.Text = "Date1";
            this.lblDateValue1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDateValue1.ThemeName = "ControlDefault";
            // 
            // ddItem
            // 
            this.ddItem.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddItem.AutoSize = false;
            this.ddItem.DefaultItemsCountInDropDown = 20;
            this.ddItem.Location = new System.Drawing.Point(98, 29);
            this.ddItem.MaxDropDownItems = 20;
            this.ddItem.Name = "ddItem";
            this.ddItem.Size = new System.Drawing.Size(180, 20);
            this.ddItem.TabIndex = 1;
            this.ddItem.ThemeName = "ControlDefault";
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = false;
            this.lblItem.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblItem.ForeColor = System.Drawing.Color.Black;
            this.lblItem.Location = new System.Drawing.Point(3, 29);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(89, 20);
            this.lblItem.TabIndex = 41;
            this.lblItem.Text = "Item";
            this.lblItem.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblItem.ThemeName = "ControlDefault";
            // 
            // emNumberValue1
            // 
            this.emNumberValue1.AutoSize = false;
            this.emNumberValue1.Location = new System.Drawing.Point(406, 3);
            this.emNumberValue1.Name = "emNumberValue1";
            this.emNumberValue1.Size = new System.Drawing.Size(95, 20);
            this.emNumberValue1.TabIndex = 4;
            this.emNumberValue1.TabStop = false;
            this.emNumberValue1.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emNumberValue1.ThemeName = "ControlDefault";
            this.emNumberValue1.Visible = false;
            // 
            // lblNumberValue1
            // 
            this.lblNumberValue1.AutoSize = false;
            this.lblNumberValue1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblNumberValue1.ForeColor = System.Drawing.Color.Black;
            this.lblNumberValue1.Location = new System.Drawing.Point(312, 5);
            this.lblNumberValue1.Name = "lblNumberValue1";
            this.lblNumberValue1.Size = new System.Drawing.Size(88, 16);
            this.lblNumberValue1.TabIndex = 43;
            this.lblNumberValue1.Text = "Number 1";
            this.lblNumberValue1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblNumberValue1.ThemeName = "ControlDefault";
            this.lblNumberValue1.Visible = false;
            // 
            // lblNumberValue2
            // 
            this.lblNumberValue2.AutoSize = false;
            this.lblNumberValue2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblNumberValue2.ForeColor = System.Drawing.Color.Black;
            this.lblNumberValue2.Location = new System.Drawing.Point(312, 29);
            this.lblNumberValue2.Name = "lblNumberValue2";
            this.lblNumberValue2.Size = new System.Drawing.Size(88, 20);
            this.lblNumberValue2.TabIndex = 45;
            this.lblNumberValue2.Text = "Number 2";
            this.lblNumberValue2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblNumberValue2.ThemeName = "ControlDefault";
            this.lblNumberValue2.Visible = false;
            // 
            // emNumberValue2
            // 
            this.emNumberValue2.AutoSize = false;
            this.emNumberValue2.Location = new System.Drawing.Point(406, 29);
            this.emNumberValue2.Name = "emNumberValue2";
            this.emNumberValue2.Size = new System.Drawing.Size(95, 20);
            this.emNumberValue2.TabIndex = 5;
            this.emNumberValue2.TabStop = false;
            this.emNumberValue2.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emNumberValue2.ThemeName = "ControlDefault";
            this.emNumberValue2.Visible = false;
            // 
            // lblTextValue1
            // 
            this.lblTextValue1.AutoSize = false;
            this.lblTextValue1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblTextValue1.ForeColor = System.Drawing.Color.Black;
            this.lblTextValue1.Location = new System.Drawing.Point(312, 57);
            this.lblTextValue1.Name = "lblTextValue1";
            this.lblTextValue1.Size = new System.Drawing.Size(88, 20);
            this.lblTextValue1.TabIndex = 46;
            this.lblTextValue1.Text = "Text 1";
            this.lblTextValue1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTextValue1.ThemeName = "ControlDefault";
            this.lblTextValue1.Visible = false;
            // 
            // lblTextValue2
            // 
            this.lblTextValue2.AutoSize = false;
            this.lblTextValue2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblTextValue2.ForeColor = System.Drawing.Color.Black;
            this.lblTextValue2.Location = new System.Drawing.Point(312, 85);
            this.lblTextValue2.Name = "lblTextValue2";
            this.lblTextValue2.Size = new System.Drawing.Size(88, 20);
            this.lblTextValue2.TabIndex = 47;
            this.lblTextValue2.Text = "Text 2";
            this.lblTextValue2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTextValue2.ThemeName = "ControlDefault";
            this.lblTextValue2.Visible = false;
            // 
            // tbTextValue1
            // 
            this.tbTextValue1.IsReadOnlyMt = false;
            this.tbTextValue1.Location = new System.Drawing.Point(406, 57);
            this.tbTextValue1.MaxLength = 20;
            this.tbTextValue1.Name = "tbTextValue1";
            this.tbTextValue1.ShowNullText = true;
            this.tbTextValue1.Size = new System.Drawing.Size(141, 20);
            this.tbTextValue1.TabIndex = 6;
            this.tbTextValue1.ThemeName = "ControlDefault";
            this.tbTextValue1.Visible = false;
            // 
            // tbTextValue2
            // 
            this.tbTextValue2.IsReadOnlyMt = false;
            this.tbTextValue2.Location = new System.Drawing.Point(406, 85);
            this.tbTextValue2.MaxLength = 20;
            this.tbTextValue2.Name = "tbTextValue2";
            this.tbTextValue2.ShowNullText = true;
            this.tbTextValue2.Size = new System.Drawing.Size(141, 20);
            this.tbTextValue2.TabIndex = 7;
            this.tbTextValue2.ThemeName = "ControlDefault";
            this.tbTextValue2.Visible = false;
            // 
            // btnStoredComments
            // 
            this.btnStoredComments.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStoredComments.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnStoredComments.Image = ((System.Drawing.Image)(resources.GetObject("btnStoredComments.Image")));
            this.btnStoredComments.Location = new System.Drawing.Point(554, 165);
            this.btnStoredComments.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnStoredComments.Name = "btnStoredComments";
            this.btnStoredComments.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnStoredComments.Size = new System.Drawing.Size(22, 22);
            this.btnStoredComments.TabIndex = 48;
            this.btnStoredComments.ThemeName = "ControlDefault";
            this.btnStoredComments.ToolTipText = "";
            // 
            // MemberItemUsageChildUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnStoredComments);
            this.Controls.Add(this.tbTextValue2);
            this.Controls.Add(this.tbTextValue1);
            this.Controls.Add(this.lblTextValue2);
            this.Controls.Add(this.lblTextValue1);
            this.Controls.Add(this.lblNumberValue2);
            this.Controls.Add(this.emNumberValue2);
            this.Controls.Add(this.lblNumberValue1);
            this.Controls.Add(this.emNumberValue1);
            this.Controls.Add(this.ddItem);
            this.Controls.Add(this.lblItem);
            this.Controls.Add(this.tbComments);
            this.Controls.Add(this.ddCategory);
            this.Controls.Add(this.dtDateValue2);
            this.Controls.Add(this.dtDateValue1);
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.lblDateValue2);
            this.Controls.Add(this.lblDateValue1);
            this.Name = "MemberItemUsageChildUserControl";
            this.Size = new System.Drawing.Size(611, 201);
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateValue2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateValue1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateValue2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateValue1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emNumberValue1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNumberValue1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNumberValue2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emNumberValue2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTextValue1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTextValue2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTextValue1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTextValue2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
