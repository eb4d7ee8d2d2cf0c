/*
 * Edits one status auto-post record in a list-maintenance child panel. InitializeStart takes the
 * shared save/close buttons from its arguments, creates and initializes the view model, and then
 * subscribes to the view model's events. The drop-down lists and their selections are bound once
 * to the view model. The controls that show the current record are rebound each time the view
 * model reports a new RecordToEdit. The validation rules read both the controls and the view
 * model, and the Save button's Enabled state follows the record's IsDirty flag.
 */
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;

namespace prironor.Client.Common.UserControls.SystemLists
{
    /// <summary>
    /// NonShared makes the composition container create a new instance for each import, so panels
    /// never share view model or button state.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class StatusAutoPostChildUserControl : MtListMaintChildUserControl
    {
        #region [ Private Variables ]

        /// <summary>
        /// Assigned from args[0] in InitializeStart, so it is null until that runs. Both the record
        /// rebinding and the edit-mode handler dereference it.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        private IContainer components;
        private ToolTip toolTip1;
        private MtLabel lblStatus;
        private MtTextBoxControl tbComments;
        private MtComboBox ddStatus;
        private MtComboBox ddAutoPostType;
        private MtLabel lblAutoPostType;
        private MtComboBox ddMonth;
        private MtLabel lblAmount;
        private MtLabel lblComments;
        private MtDateBox dtLastCheck;
        private MtLabel lblLastCheck;
        private MtLabel lblLastPost;
        private LoadStoredCommentButton btnStoredComments;
        private MtTextBoxControl tbLastPostText;
        private MtComboBox ddPostingType;
        private MtLabel lblPostingType;
        private MtComboBox ddDay;
        private MtMaskedEditBox emAmount;
        private MtComboBox ddYear;
        private MtLabelTitle lblDay;
        private MtLabelTitle lblMonth;
        private MtLabelTitle lblYear;

        #endregion [ Private Variables ]

        #region [ Constructor ]
        
        public StatusAutoPostChildUserControl() : base()
        {
            InitializeComponent();
            SetTransparentBackground();
        }        

        #endregion

        #region [ Properties ]
        /// <summary>
        /// Created in InitializeStart. The binding and validation lambdas dereference it, so they
        /// must not run before initialization succeeds.
        /// </summary>
        private StatusAutoPostChildViewModel SourceVm { get; set; }

        #endregion [ Properties ]

        #region [ Event-Handlers ]
        
        /// <summary>
        /// Removes the bindings on all six record-bound controls first, so no control stays tied to
        /// the previous record or gains a second binding. When the new RecordToEdit is null, the
        /// controls are left unbound.
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(emAmount);
            BindingService.Remove(lblLastCheck);
            BindingService.Remove(dtLastCheck);
            BindingService.Remove(tbLastPostText);
            BindingService.Remove(tbComments);

            if (SourceVm.RecordToEdit != null)
            {
                // Two-way binding with OnPropertyChanged writes each edit into the record as it
                // happens. That is what lets IsDirty change and the Save button enable before
                // focus leaves the field.
                BindingService.Set(emAmount, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.Amount, DataSourceUpdateMode.OnPropertyChanged, true);
                // The visibility bindings use the view model, not the record, as their source, but
                // they are still removed and re-added with the record bindings.
                BindingService.SetOneWay(lblLastCheck, "Visible", SourceVm, () => SourceVm.IsLastCheckDateVisible);
                BindingService.SetOneWay(dtLastCheck, "Visible", SourceVm, () => SourceVm.IsLastCheckDateVisible);
                BindingService.Set(dtLastCheck, "NullableValue", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.LastCheckDate, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.SetOneWay(tbLastPostText, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.LastPostedDateDisplayText);
                BindingService.Set(tbComments, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.Comment, DataSourceUpdateMode.OnPropertyChanged, true);
                // One-way only: the button's Enabled state mirrors IsDirty, and clicking the
                // button never writes back to the record.
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            } 
        }

        #endregion

        #region [ Interface Implementations ]

        protected override IResult InitializeStart(object[] args)
        {
            #region [ Validations ]

            // Expects exactly the save/close button control as the first argument. On a mismatch,
            // it returns an error before any view model is created.
            if (!CheckArgs(args, new Type[] { typeof(ISaveCloseButtonControl) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            #endregion [ Validations ]

            SourceVm = new StatusAutoPostChildViewModel(VmSvcPkg);
            IResult initializeResult = SourceVm.Initialize(this);

            // On failure the error is returned before any event is subscribed and before the
            // buttons and tooltips are set up.
            if (initializeResult.IsError)
            {
                return initializeResult;
            }
            // Subscribed after Initialize, so a record change raised during Initialize does not
            // reach the rebinding handler.
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            // Must run after the view model exists, because it subscribes to the view model's
            // edit-mode event.
            SetupButtons();
            SetupToolTips();


            return initializeResult;
        }

        /// <summary>
        /// For each list, DisplayMember is set and DataSource is bound before SelectedValue, so the
        /// items exist when the selection is pushed. The whole panel's Enabled state follows
        /// IsEditMode, so outside edit mode every field is read-only.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            //ddStatus
            BindingService.SetOneWay(ddStatus, "Enabled", SourceVm, () => SourceVm.IsStatusEnabled);
            ddStatus.DisplayMember = "StatusName";
            BindingService.Set(ddStatus, "DataSource", SourceVm, () => SourceVm.StatusList, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(ddStatus, "SelectedValue", SourceVm, () => SourceVm.SelectedStatus, DataSourceUpdateMode.OnPropertyChanged, true);

            //ddPostingType
            ddPostingType.DisplayMember = "PostingTypeName";
            BindingService.Set(ddPostingType, "DataSource", SourceVm, () => SourceVm.PostingTypeList, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(ddPostingType, "SelectedValue", SourceVm, () => SourceVm.SelectedPostingType, DataSourceUpdateMode.OnPropertyChanged, true);

            //ddAutoPostType
            ddAutoPostType.DisplayMember = "AutoPostName";
            BindingService.Set(ddAutoPostType, "DataSource", SourceVm, () => SourceVm.AutoPostTypeList, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(ddAutoPostType, "SelectedValue", SourceVm, () => SourceVm.SelectedAutoPostType, DataSourceUpdateMode.OnPropertyChanged, true);

            //Date
            BindingService.SetOneWay(ddDay, "Enabled", SourceVm, () => SourceVm.IsDateFieldsEnabled);
            ddDay.DisplayMember = "DayName";
            BindingService.Set(ddDay, "DataSource", SourceVm, () => SourceVm.DayList, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(ddDay, "SelectedValue", SourceVm, () => SourceVm.SelectedDay, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.SetOneWay(ddMonth, "Enabled", SourceVm, () => SourceVm.IsDateFieldsEnabled);
            ddMonth.DisplayMember = "MonthName";
            BindingService.Set(ddMonth, "DataSource", SourceVm, () => SourceVm.MonthList, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(ddMonth, "SelectedValue", SourceVm, () => SourceVm.SelectedMonth, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.SetOneWay(ddYear, "Enabled", SourceVm, () => SourceVm.IsDateFieldsEnabled);
            ddYear.DisplayMember = "YearName";
            BindingService.Set(ddYear, "DataSource", SourceVm, () => SourceVm.YearList, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(ddYear, "SelectedValue", SourceVm, () => SourceVm.SelectedYear, DataSourceUpdateMode.OnPropertyChanged, true);

            //Other fields
            BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);

            return new Ok();
        }

        /// <summary>
        /// The rules are appended to the caller's list in the order shown. Two rules target ddYear:
        /// a required check and a current-or-future check.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            //Status
            ValidationRule v = new ValidationRule
            {
                TargetControl = ddStatus,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    // Only checks that an item is selected. It does not check which one.
                    if (ddStatus.SelectedItem == null)
                    {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(v);

            v = new ValidationRule
            {
                TargetControl = ddPostingType,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    if (ddPostingType.SelectedItem == null)
                    {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(v);
            
            v = new ValidationRule
            {
                TargetControl = ddAutoPostType,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    if (ddAutoPostType.SelectedItem == null)
                    {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(v);

            v = new ValidationRule
            {
                TargetControl = ddDay,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    // When the date fields are disabled the rule passes, even with nothing
                    // selected. The Month and Year rules below follow the same pattern.
                    if (SourceVm.IsDateFieldsEnabled && ddDay.SelectedItem == null)
                    {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(v);
            
            v = new ValidationRule
            {
                TargetControl = ddMonth,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    if (SourceVm.IsDateFieldsEnabled && ddMonth.SelectedItem == null)
                    {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(v);

            v = new ValidationRule
            {
                TargetControl = ddYear,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    if (SourceVm.IsDateFieldsEnabled && ddYear.SelectedItem == null)
                    {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(v);

            v = new ValidationRule
            {
                TargetControl = ddYear,
                ErrorMessage = "Please select a current or future year.",
                ValidationTest = () =>
                {
                    if(SourceVm.IsDateFieldsEnabled)
                    {
                        // A null SelectedYear or a YearId of 0 or less skips the check. That case
                        // is left to the required rule above. For example, a YearId one below
                        // DateTime.Today.Year fails, and a YearId equal to it passes.
                        if (SourceVm.SelectedYear?.YearId > 0)
                        {
                            if (SourceVm.SelectedYear?.YearId < DateTime.Today.Year)
                            {
                                return false;
                            }                            
                        }
                    }
                    
                    return true;
                }
            };
            rules.Add(v);

            v = new ValidationRule
            {
                TargetControl = emAmount,
                ErrorMessage = "Please enter a value greater than 0.",
                ValidationTest = () =>
                {
                    // A null SourceVm, RecordToEdit or Amount makes the lifted comparison false,
                    // so the rule passes. Only an amount of 0 or less fails.
                    if (SourceVm?.RecordToEdit?.Amount <= 0)
                    {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(v);

            return new Ok();
        }

        /// <summary>
        /// Returns null if called before InitializeStart has created the view model.
        /// </summary>
        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        #endregion

        #region [ Local Methods ]

        /// <summary>
        /// Points the stored-comment button at tbComments, so loaded text goes into that box.
        /// </summary>
        private void SetupButtons()
        {
            btnStoredComments.SetTargetTextBox(tbComments);

            //Listen for edit mode changes
            SourceVm.OnChildRecordEditModeChanged += new EventHandler<ListMaintEditModeChangedEventArgs>((sender, args) =>
            {
                // The cancel button's text follows the view model's edit mode each time the mode
                // changes.
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            });
        }

        private void SetupToolTips()
        {
            //Last Post Text
            tbLastPostText.ToolTipText = "The last date scheduled postings defined for this status were posted to an account.";

            //Last Check Date
            dtLastCheck.ToolTipText = "The date through which scheduled postings on this status should be considered to be current.";
            
        }
        
        #endregion [ Local Methods ]

        #region [ Component Designer generated code ]

        /// <summary>
        /// The components container holds toolTip1, so disposing it releases the tooltip. The other
        /// controls are children of this panel.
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
        /// Designer layout. The day, month and year boxes have CausesValidation off. emAmount uses
        /// a numeric C2 currency mask that allows null input, tbComments is limited to 100
        /// characters, and tbLastPostText is read-only. BeginInit and EndInit bracket the property
        /// setup of each control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StatusAutoPostChildUserControl));
            this.toolTip1 = new ToolTip(this.components);
            this.lblStatus = new MtLabel();
            this.tbComments = new MtTextBoxControl();
            this.ddStatus = new MtComboBox();
            this.ddAutoPostType = new MtComboBox();
            this.lblAutoPostType = new MtLabel();
            this.ddMonth = new MtComboBox();
            this.lblAmount = new MtLabel();
            this.lblComments = new MtLabel();
            this.dtLastCheck = new MtDateBox();
            this.lblLastCheck = new MtLabel();
            this.lblLastPost = new MtLabel();
            this.btnStoredComments = new LoadStoredCommentButton();
            this.tbLastPostText = new MtTextBoxControl();
            this.ddPostingType = new MtComboBox();
            this.lblPostingType = new MtLabel();
            this.ddDay = new MtComboBox();
            this.emAmount = new MtMaskedEditBox();
            this.ddYear = new MtComboBox();
            this.lblDay = new MtLabelTitle();
            this.lblMonth = new MtLabelTitle();
            this.lblYear = new MtLabelTitle();
            ((ISupportInitialize)(this.lblStatus)).BeginInit();
            ((ISupportInitialize)(this.tbComments)).BeginInit();
            ((ISupportInitialize)(this.ddStatus)).BeginInit();
            ((ISupportInitialize)(this.ddAutoPostType)).BeginInit();
            ((ISupportInitialize)(this.lblAutoPostType)).BeginInit();
            ((ISupportInitialize)(this.ddMonth)).BeginInit();
            ((ISupportInitialize)(this.lblAmount)).BeginInit();
            ((ISupportInitialize)(this.lblComments)).BeginInit();
            ((ISupportInitialize)(this.dtLastCheck)).BeginInit();
            ((ISupportInitialize)(this.lblLastCheck)).BeginInit();
            ((ISupportInitialize)(this.lblLastPost)).BeginInit();
            ((ISupportInitialize)(this.btnStoredComments)).BeginInit();
            ((ISupportInitialize)(this.tbLastPostText)).BeginInit();
            ((ISupportInitialize)(this.ddPostingType)).BeginInit();
            ((ISupportInitialize)(this.lblPostingType)).BeginInit();
            ((ISupportInitialize)(this.ddDay)).BeginInit();
            ((ISupportInitialize)(this.emAmount)).BeginInit();
            ((ISupportInitialize)(this.ddYear)).BeginInit();
            ((ISupportInitialize)(this.lblDay)).BeginInit();
            ((ISupportInitialize)(this.lblMonth)).BeginInit();
            ((ISupportInitialize)(this.lblYear)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = false;
            this.lblStatus.Font = new Font("Segoe UI", 8.25F);
            this.lblStatus.ForeColor = Color.Black;
            this.lblStatus.Location = new Point(52, 5);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(80, 20);
            this.lblStatus.TabIndex = 179;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlignment = ContentAlignment.MiddleRight;
            this.lblStatus.ThemeName = "ControlDefault";
            this.lblStatus.ToolTipText = null;
            // 
            // tbComments
            // 
            this.tbComments.AcceptsReturn = true;
            this.tbComments.Disabled = false;
            this.tbComments.Font = new Font("Segoe UI", 8.25F);
            this.tbComments.IsReadOnlyMt = false;
            this.tbComments.Location = new Point(138, 154);
            this.tbComments.MaxLength = 100;
            this.tbComments.Multiline = true;
            this.tbComments.Name = "tbComments";
            this.tbComments.ShowNullText = true;
            this.tbComments.Size = new Size(376, 60);
            this.tbComments.TabIndex = 7;
            this.tbComments.ThemeName = "ControlDefault";
            this.tbComments.ToolTipText = null;
            // 
            // ddStatus
            // 
            this.ddStatus.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.ddStatus.AutoSize = false;
            this.ddStatus.DefaultItemsCountInDropDown = 20;
            this.ddStatus.Disabled = false;
            this.ddStatus.DropDownAnimationEnabled = true;
            this.ddStatus.Font = new Font("Segoe UI", 8.25F);
            this.ddStatus.Location = new Point(138, 5);
            this.ddStatus.MaxDropDownItems = 20;
            this.ddStatus.Name = "ddStatus";
            this.ddStatus.Size = new Size(175, 20);
            this.ddStatus.TabIndex = 0;
            this.ddStatus.ThemeName = "ControlDefault";
            this.ddStatus.ToolTipText = null;
            // 
            // ddAutoPostType
            // 
            this.ddAutoPostType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.ddAutoPostType.AutoSize = false;
            this.ddAutoPostType.DefaultItemsCountInDropDown = 20;
            this.ddAutoPostType.Disabled = false;
            this.ddAutoPostType.DropDownAnimationEnabled = true;
            this.ddAutoPostType.Font = new Font("Segoe UI", 8.25F);
            this.ddAutoPostType.Location = new Point(138, 83);
            this.ddAutoPostType.MaxDropDownItems = 20;
            this.ddAutoPostType.Name = "ddAutoPostType";
            this.ddAutoPostType.Size = new Size(146, 20);
            this.ddAutoPostType.TabIndex = 3;
            this.ddAutoPostType.ThemeName = "ControlDefault";
            this.ddAutoPostType.ToolTipText = null;
            // 
            // lblAutoPostType
            // 
            this.lblAutoPostType.AutoSize = false;
            this.lblAutoPostType.Font = new Font("Segoe UI", 8.25F);
            this.lblAutoPostType.ForeColor = Color.Black;
            this.lblAutoPostType.Location = new Point(6, 83);
            this.lblAutoPostType.Name = "lblAutoPostType";
            this.lblAutoPostType.Size = new Size(126, 20);
            this.lblAutoPostType.TabIndex = 190;
            this.lblAutoPostType.Text = "Scheduled Date";
            this.lblAutoPostType.TextAlignment = ContentAlignment.MiddleRight;
            this.lblAutoPostType.ThemeName = "ControlDefault";
            this.lblAutoPostType.ToolTipText = null;
            // 
            // ddMonth
            // 
            this.ddMonth.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.ddMonth.AutoSize = false;
            this.ddMonth.CausesValidation = false;
            this.ddMonth.DefaultItemsCountInDropDown = 20;
            this.ddMonth.Disabled = false;
            this.ddMonth.DropDownAnimationEnabled = true;
            this.ddMonth.Font = new Font("Segoe UI", 8.25F);
            this.ddMonth.Location = new Point(200, 128);
            this.ddMonth.MaxDropDownItems = 20;
            this.ddMonth.Name = "ddMonth";
            this.ddMonth.Size = new Size(101, 20);
            this.ddMonth.TabIndex = 5;
            this.ddMonth.ThemeName = "ControlDefault";
            this.ddMonth.ToolTipText = null;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = false;
            this.lblAmount.Font = new Font("Segoe UI", 8.25F);
            this.lblAmount.ForeColor = Color.Black;
            this.lblAmount.Location = new Point(6, 56);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new Size(126, 20);
            this.lblAmount.TabIndex = 198;
            this.lblAmount.Text = "Amount";
            this.lblAmount.TextAlignment = ContentAlignment.MiddleRight;
            this.lblAmount.ThemeName = "ControlDefault";
            this.lblAmount.ToolTipText = null;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = false;
            this.lblComments.Font = new Font("Segoe UI", 8.25F);
            this.lblComments.ForeColor = Color.Black;
            this.lblComments.Location = new Point(6, 154);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new Size(126, 20);
            this.lblComments.TabIndex = 199;
            this.lblComments.Text = "Comments";
            this.lblComments.TextAlignment = ContentAlignment.MiddleRight;
            this.lblComments.ThemeName = "ControlDefault";
            this.lblComments.ToolTipText = null;
            // 
            // dtLastCheck
            // 
            this.dtLastCheck.AutoSize = false;
            this.dtLastCheck.Disabled = false;
            this.dtLastCheck.Font = new Font("Segoe UI", 8.25F);
            this.dtLastCheck.Format = DateTimePickerFormat.Short;
            this.dtLastCheck.Location = new Point(449, 31);
            this.dtLastCheck.Name = "dtLastCheck";
            this.dtLastCheck.Size = new Size(90, 20);
            this.dtLastCheck.TabIndex = 9;
            this.dtLastCheck.TabStop = false;
            this.dtLastCheck.ThemeName = "ControlDefault";
            this.dtLastCheck.ToolTipText = null;
            this.dtLastCheck.Value = new DateTime(0L);
            // 
            // lblLastCheck
            // 
            this.lblLastCheck.AutoSize = false;
            this.lblLastCheck.Font = new Font("Segoe UI", 8.25F);
            this.lblLastCheck.ForeColor = Color.Black;
            this.lblLastCheck.Location = new Point(363, 32);
            this.lblLastCheck.Name = "lblLastCheck";
            this.lblLastCheck.Size = new Size(80, 20);
            this.lblLastCheck.TabIndex = 201;
            this.lblLastCheck.Text = "Last Check";
            this.lblLastCheck.TextAlignment = ContentAlignment.MiddleRight;
            this.lblLastCheck.ThemeName = "ControlDefault";
            this.lblLastCheck.ToolTipText = null;
            // 
            // lblLastPost
            // 
            this.lblLastPost.AutoSize = false;
            this.lblLastPost.Font = new Font("Segoe UI", 8.25F);
            this.lblLastPost.ForeColor = Color.Black;
            this.lblLastPost.Location = new Point(363, 3);
            this.lblLastPost.Name = "lblLastPost";
            this.lblLastPost.Size = new Size(80, 20);
            this.lblLastPost.TabIndex = 204;
            this.lblLastPost.Text = "Last Post";
            this.lblLastPost.TextAlignment = ContentAlignment.MiddleRight;
            this.lblLastPost.ThemeName = "ControlDefault";
            this.lblLastPost.ToolTipText = null;
            // 
            // btnStoredComments
            // 
            this.btnStoredComments.Cursor = Cursors.Hand;
            this.btnStoredComments.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.btnStoredComments.Font = new Font("Segoe UI", 8.25F);
            this.btnStoredComments.Image = ((Image)(resources.GetObject("btnStoredComments.Image")));
            this.btnStoredComments.Location = new Point(517, 192);
            this.btnStoredComments.Margin = new Padding(0, 2, 2, 2);
            this.btnStoredComments.Name = "btnStoredComments";
            this.btnStoredComments.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnStoredComments.Size = new Size(22, 22);
            this.btnStoredComments.TabIndex = 10;
            this.btnStoredComments.Text = "loadStoredCommentButton1";
            this.btnStoredComments.ThemeName = "ControlDefault";
            this.btnStoredComments.ToolTipText = "";
            // 
            // tbLastPostText
            // 
            this.tbLastPostText.BackColor = SystemColors.Info;
            this.tbLastPostText.Disabled = false;
            this.tbLastPostText.Font = new Font("Segoe UI", 8.25F);
            this.tbLastPostText.IsReadOnly = true;
            this.tbLastPostText.IsReadOnlyMt = true;
            this.tbLastPostText.Location = new Point(449, 5);
            this.tbLastPostText.MaxLength = 100;
            this.tbLastPostText.Name = "tbLastPostText";
            this.tbLastPostText.ShowNullText = true;
            this.tbLastPostText.Size = new Size(90, 20);
            this.tbLastPostText.TabIndex = 8;
            this.tbLastPostText.ToolTipText = null;
            // 
            // ddPostingType
            // 
            this.ddPostingType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.ddPostingType.AutoSize = false;
            this.ddPostingType.DefaultItemsCountInDropDown = 20;
            this.ddPostingType.Disabled = false;
            this.ddPostingType.DropDownAnimationEnabled = true;
            this.ddPostingType.Font = new Font("Segoe UI", 8.25F);
            this.ddPostingType.Location = new Point(138, 31);
            this.ddPostingType.MaxDropDownItems = 20;
            this.ddPostingType.Name = "ddPostingType";
            this.ddPostingType.Size = new Size(175, 20);
            this.ddPostingType.TabIndex = 1;
            this.ddPostingType.ThemeName = "ControlDefault";
            this.ddPostingType.ToolTipText = null;
            // 
            // lblPostingType
            // 
            this.lblPostingType.AutoSize = false;
            this.lblPostingType.Font = new Font("Segoe UI", 8.25F);
            this.lblPostingType.ForeColor = Color.Black;
            this.lblPostingType.Location = new Point(52, 31);
            this.lblPostingType.Name = "lblPostingType";
            this.lblPostingType.Size = new Size(80, 20);
            this.lblPostingType.TabIndex = 208;
            this.lblPostingType.Text = "Posting Type";
            this.lblPostingType.TextAlignment = ContentAlignment.MiddleRight;
            this.lblPostingType.ThemeName = "ControlDefault";
            this.lblPostingType.ToolTipText = null;
            // 
            // ddDay
            // 
            this.ddDay.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.ddDay.AutoSize = false;
            this.ddDay.CausesValidation = false;
            this.ddDay.DefaultItemsCountInDropDown = 20;
            this.ddDay.Disabled = false;
            this.ddDay.DropDownAnimationEnabled = true;
            this.ddDay.Font = new Font("Segoe UI", 8.25F);
            this.ddDay.Location = new Point(137, 128);
            this.ddDay.MaxDropDownItems = 20;
            this.ddDay.Name = "ddDay";
            this.ddDay.Size = new Size(57, 20);
            this.ddDay.TabIndex = 4;
            this.ddDay.ThemeName = "ControlDefault";
            this.ddDay.ToolTipText = null;
            // 
            // emAmount
            // 
            this.emAmount.AutoSize = false;
            this.emAmount.Disabled = false;
            this.emAmount.EnableNullValueInput = true;
            this.emAmount.Font = new Font("Segoe UI", 8.25F);
            this.emAmount.Location = new Point(138, 57);
            this.emAmount.Mask = "C2";
            this.emAmount.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emAmount.Name = "emAmount";
            this.emAmount.Size = new Size(73, 20);
            this.emAmount.TabIndex = 2;
            this.emAmount.TabStop = false;
            this.emAmount.Text = "$0.00";
            this.emAmount.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            this.emAmount.ToolTipText = null;
            // 
            // ddYear
            // 
            this.ddYear.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.ddYear.AutoSize = false;
            this.ddYear.CausesValidation = false;
            this.ddYear.DefaultItemsCountInDropDown = 20;
            this.ddYear.Disabled = false;
            this.ddYear.DropDownAnimationEnabled = true;
            this.ddYear.Font = new Font("Segoe UI", 8.25F);
            this.ddYear.Location = new Point(307, 128);
            this.ddYear.MaxDropDownItems = 20;
            this.ddYear.Name = "ddYear";
            this.ddYear.Size = new Size(76, 20);
            this.ddYear.TabIndex = 6;
            this.ddYear.ThemeName = "ControlDefault";
            this.ddYear.ToolTipText = null;
            // 
            // lblDay
            // 
            this.lblDay.AutoSize = false;
            this.lblDay.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDay.Location = new Point(138, 109);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new Size(56, 18);
            this.lblDay.TabIndex = 212;
            this.lblDay.Text = "Day";
            this.lblDay.ThemeName = "ControlDefault";
            this.lblDay.ToolTipText = null;
            // 
            // lblMonth
            // 
            this.lblMonth.AutoSize = false;
            this.lblMonth.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMonth.Location = new Point(200, 109);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new Size(56, 18);
            this.lblMonth.TabIndex = 213;
            this.lblMonth.Text = "Month";
            this.lblMonth.ThemeName = "ControlDefault";
            this.lblMonth.ToolTipText = null;
            // 
            // lblYear
            // 
            this.lblYear.AutoSize = false;
            this.lblYear.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblYear.Location = new Point(307, 109);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new Size(56, 18);
            this.lblYear.TabIndex = 214;
            this.lblYear.Text = "Year";
            this.lblYear.ThemeName = "ControlDefault";
            this.lblYear.ToolTipText = null;
            // 
            // StatusAutoPostChildUserControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.lblYear);
            this.Controls.Add(this.lblMonth);
            this.Controls.Add(this.lblDay);
            this.Controls.Add(this.ddYear);
            this.Controls.Add(this.ddDay);
            this.Controls.Add(this.emAmount);
            this.Controls.Add(this.lblPostingType);
            this.Controls.Add(this.ddPostingType);
            this.Controls.Add(this.tbLastPostText);
            this.Controls.Add(this.btnStoredComments);
            this.Controls.Add(this.lblLastPost);
            this.Controls.Add(this.lblLastCheck);
            this.Controls.Add(this.dtLastCheck);
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.ddMonth);
            this.Controls.Add(this.lblAutoPostType);
            this.Controls.Add(this.ddAutoPostType);
            this.Controls.Add(this.ddStatus);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.tbComments);
            this.Name = "StatusAutoPostChildUserControl";
            this.Size = new Size(549, 226);
            ((ISupportInitialize)(this.lblStatus)).EndInit();
            ((ISupportInitialize)(this.tbComments)).EndInit();
            ((ISupportInitialize)(this.ddStatus)).EndInit();
            ((ISupportInitialize)(this.ddAutoPostType)).EndInit();
            ((ISupportInitialize)(this.lblAutoPostType)).EndInit();
            ((ISupportInitialize)(this.ddMonth)).EndInit();
            ((ISupportInitialize)(this.lblAmount)).EndInit();
            ((ISupportInitialize)(this.lblComments)).EndInit();
            ((ISupportInitialize)(this.dtLastCheck)).EndInit();
            ((ISupportInitialize)(this.lblLastCheck)).EndInit();
            ((ISupportInitialize)(this.lblLastPost)).EndInit();
            ((ISupportInitialize)(this.btnStoredComments)).EndInit();
            ((ISupportInitialize)(this.tbLastPostText)).EndInit();
            ((ISupportInitialize)(this.ddPostingType)).EndInit();
            ((ISupportInitialize)(this.lblPostingType)).EndInit();
            ((ISupportInitialize)(this.ddDay)).EndInit();
            ((ISupportInitialize)(this.emAmount)).EndInit();
            ((ISupportInitialize)(this.ddYear)).EndInit();
            ((ISupportInitialize)(this.lblDay)).EndInit();
            ((ISupportInitialize)(this.lblMonth)).EndInit();
            ((ISupportInitialize)(this.lblYear)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion [ Component Designer generated code ]
    }
}
