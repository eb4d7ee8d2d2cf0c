/*
 * Edits one group dues posting in a child pane beside the postings list. InitializeStart checks
 * the arguments, gets the dues helper from MEF, builds a GroupPostingsChildViewModel and
 * subscribes to its record-change event. InitializeDataBindings and InitializeValidation both use
 * the view model that InitializeStart created. Picklists, quick-amount labels and the pane's
 * enabled state are bound once, against the view model. The entry fields are rebound to each new
 * record every time the view model's record to edit changes.
 */
using System;
using System.ComponentModel.Composition;
using prironor.Mef;
using prironor.Client.Groups.ViewModels;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Services;
using prironor.Shared.Extensions;

namespace prironor.Client.Groups.UserControls
{
	[Export, PartCreationPolicy(CreationPolicy.NonShared)]
	public partial class GroupDuesChildUserControl : MtListMaintChildUserControl
	{
		#region member variables

		/// <summary>
		/// Comes from the second initialization argument; its save button is rebound to each new
		/// record's dirty flag.
		/// </summary>
		private ISaveCloseButtonControl _saveCloseButtons;
		/// <summary>
		/// Resolved once from MEF and shared with the view model; it also formats the quick-amount
		/// label text that goes into the amount box.
		/// </summary>
		private Shared.Interfaces.Services.IDuesHelpers _duesHelper;

		#endregion

		#region constructors

		public GroupDuesChildUserControl()
		{
			this.InitializeComponent();
			this.SetTransparentBackground();
		}

		#endregion

		#region properties

		/// <summary>
		/// Every handler and validation rule below reads this, so they assume InitializeStart got
		/// past argument checking.
		/// </summary>
		private GroupPostingsChildViewModel SourceVm { get; set; }

		#endregion

		#region event handlers

		/// <summary>
		/// Clearing every field binding first detaches the controls from the previous record, so
		/// later edits cannot write into it. When the new record is null, the method stops after
		/// clearing and leaves the controls unbound.
		/// </summary>
		protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
		{
			#region clear bindings

			this._saveCloseButtons.SaveButton.RemoveBinding();
			this.dtDatePosted.RemoveBinding();
			this.dtDateRecognized.RemoveBinding();
			this.tbAmount.RemoveBinding();
			this.tbCheck.RemoveBinding();
			this.tbComments.RemoveBinding();
			this.tbPrivateComments.RemoveBinding();
			this.tbReceiptNumber.RemoveBinding();
			this.tbBookNumber.RemoveBinding();
			this.pbAssignNow.RemoveBinding();

			#endregion

			if (this.SourceVm.RecordToEdit == null) { return; }

			// Save stays enabled only while the current record reports unsaved changes.
			this._saveCloseButtons.SaveButton.SetOneWayBinding(() => this.Enabled, this.SourceVm.RecordToEdit, () => this.SourceVm.RecordToEdit.IsDirty);

			// These two-way bindings write edits back into the record. The amount box goes through
			// AmountEdit, the same value the amount validation rules read.
			this.dtDatePosted.SetTwoWayBinding(() => this.dtDatePosted.Value, this.SourceVm.RecordToEdit, () => this.SourceVm.RecordToEdit.DatePosted, true);
			this.dtDateRecognized.SetTwoWayBinding(() => this.dtDateRecognized.Value, this.SourceVm.RecordToEdit, () => this.SourceVm.RecordToEdit.DateRecognized, true);
			this.tbAmount.SetTwoWayBinding(() => this.tbAmount.Text, this.SourceVm.RecordToEdit, () => this.SourceVm.RecordToEdit.AmountEdit, true);
			this.tbCheck.SetTwoWayBinding(() => this.tbCheck.Text, this.SourceVm.RecordToEdit, () => this.SourceVm.RecordToEdit.CheckNumber, true);
			this.tbComments.SetTwoWayBinding(() => this.tbComments.Text, this.SourceVm.RecordToEdit, () => this.SourceVm.RecordToEdit.Comments, true);
			this.tbPrivateComments.SetTwoWayBinding(() => this.tbPrivateComments.Text, this.SourceVm.RecordToEdit, () => this.SourceVm.RecordToEdit.PrivateComments, true);
			this.tbReceiptNumber.SetTwoWayBinding(() => this.tbReceiptNumber.Text, this.SourceVm.RecordToEdit, () => this.SourceVm.RecordToEdit.ReceiptNumber, true);
			this.tbBookNumber.SetTwoWayBinding(() => this.tbBookNumber.Text, this.SourceVm.RecordToEdit, () => this.SourceVm.RecordToEdit.ReceiptBook, true);

			// The receipt and book fields are enabled from a flag on the view model, not on the
			// record.
			this.tbReceiptNumber.SetOneWayBinding(() => this.tbReceiptNumber.Enabled, this.SourceVm, () => this.SourceVm.IsReceiptBookFieldsAvailable);
			this.tbBookNumber.SetOneWayBinding(() => this.tbBookNumber.Enabled, this.SourceVm, () => this.SourceVm.IsReceiptBookFieldsAvailable);

			this.pbAssignNow.SetOneWayBinding(() => this.pbAssignNow.Visible, this.SourceVm, () => this.SourceVm.IsAssignNowAvailable);
			// This method runs on every record change, so removing the handler before adding it
			// keeps exactly one subscription. Without the removal, each change would add another
			// handler, and one click would request several receipt numbers.
			this.pbAssignNow.Click -= this.AssignNowClick;
			this.pbAssignNow.Click += this.AssignNowClick;
		}
		#endregion

		#region protected methods

		protected override IResult InitializeStart(object[] args)
		{
			// The arguments are the group's data container and the save/close button control, in
			// that order, because the cast below depends on it.
			if (!base.CheckArgs(args, new[] { typeof(IWorkspaceDataContainer), typeof(ISaveCloseButtonControl) }))
			{
				return new Shared.Results.AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
			}

			this._duesHelper = MefService.GetExportedValue<Shared.Interfaces.Services.IDuesHelpers>();
			this._saveCloseButtons = (ISaveCloseButtonControl) args[1];
			this.SourceVm = new GroupPostingsChildViewModel(this.VmSvcPkg, this._duesHelper);

			// If the view model fails to initialize, this returns before the record-change handler
			// is attached, so the fields never get bound.
			var result = this.SourceVm.Initialize(this);
			if (result.IsError) { return result; }

			// Removing before adding keeps one handler, even if initialization runs again.
			this.SourceVm.OnRecordToEditChanged -= this.SourceVm_OnRecordToEditChanged;
			this.SourceVm.OnRecordToEditChanged += this.SourceVm_OnRecordToEditChanged;

			this.SetupButtons();
			this.SetTranslations();

			return result;
		}

		protected override IResult InitializeDataBindings()
		{
			#region Dues Type Id

			this.ddDuesTypeId.SetTwoWayBinding(() => this.ddDuesTypeId.DataSource, this.SourceVm, () => this.SourceVm.PostingTypeList);
			this.ddDuesTypeId.DisplayMember = nameof(Shared.DTOs.Picklists.PostingTypeListDto.DisplayValueProperty);
			this.ddDuesTypeId.SetTwoWayBinding(() => this.ddDuesTypeId.SelectedValue, this.SourceVm, () => this.SourceVm.SelectedPostingType);

			#endregion

			#region Payment Methods 

			this.ddPaymentMethod.SetTwoWayBinding(() => this.ddPaymentMethod.DataSource, this.SourceVm, () => this.SourceVm.PaymentMethodsList);
			this.ddPaymentMethod.DisplayMember = nameof(Shared.DTOs.Picklists.PaymentMethodTypeListDto.DisplayValueProperty);
			this.ddPaymentMethod.SetTwoWayBinding(() => this.ddPaymentMethod.SelectedValue, this.SourceVm, () => this.SourceVm.SelectedPaymentMethodType);

			#endregion

			#region Print Receipt

			this.ddPrintReceipt.SetTwoWayBinding(() => this.ddPrintReceipt.DataSource, this.SourceVm, () => this.SourceVm.PrintReceiptList);
			this.ddPrintReceipt.DisplayMember = nameof(Shared.DTOs.Picklists.PostingPrintReceiptDto.DisplayValueProperty);
			this.ddPrintReceipt.SetTwoWayBinding(() => this.ddPrintReceipt.SelectedValue, this.SourceVm, () => this.SourceVm.SelectedPrintReceiptType);

			#endregion

			#region quick amounts

			// The labels show the selected posting type's limits. Clicking a label copies its text
			// into the amount box through QuickAmountClick.
			this.lblMinAmt.SetOneWayBinding(() => this.lblMinAmt.Text, this.SourceVm, () => this.SourceVm.MinForPostingType);
			this.lblMaxAmt.SetOneWayBinding(() => this.lblMaxAmt.Text, this.SourceVm, () => this.SourceVm.MaxForPostingType);

			this.lblMinAmt.Click -= this.QuickAmountClick;
			this.lblMaxAmt.Click -= this.QuickAmountClick;
			this.lblMinAmt.Click += this.QuickAmountClick;
			this.lblMaxAmt.Click += this.QuickAmountClick;

			#endregion

			// target text boxes for loading stored comments
			this.btnStoredComments.SetTargetTextBox(tbComments);
			this.btnPrivateStoredComments.SetTargetTextBox(tbPrivateComments);

			// The whole pane is enabled only while the view model is in edit mode.
			this.SetOneWayBinding(() => this.Enabled, this.SourceVm, () => this.SourceVm.IsEditMode);
			return new Shared.Results.Ok();
		}

		/// <summary>
		/// Each test returns true to pass. The amount tests compare the record's AmountEdit against
		/// the selected posting type's limits.
		/// </summary>
		protected override IResult InitializeValidation(ref System.Collections.Generic.List<ValidationRule> rules)
		{
			var r = new ValidationRule {
				TargetControl = this.dtDatePosted,
				ErrorMessage = "Please enter a value.",
				ValidationTest = () => { return String.IsNullOrEmpty(this.dtDatePosted.Text) ? false : true; }
			};
			rules.Add(r);
			// With no view model or no record, the lifted comparison null < 0 is false, so the
			// rule passes; an AmountEdit of -5 fails.
			r = new ValidationRule {
                TargetControl = this.tbAmount,
				ErrorMessage = "Please enter a value of 0 or greater.",
                ValidationTest = () => { return this.SourceVm?.RecordToEdit?.AmountEdit < 0 ? false : true; }
			};
			rules.Add(r);
			r = new ValidationRule {
                TargetControl = this.dtDateRecognized,
				ErrorMessage = "Please enter a value.",
                ValidationTest = () => { return String.IsNullOrEmpty(this.dtDateRecognized.Text) ? false : true; }
			};
			rules.Add(r);
			r = new ValidationRule {
                TargetControl = this.ddDuesTypeId,
				ErrorMessage = "Please select a value.",
                ValidationTest = () => { return this.SourceVm?.SelectedPostingType == null ? false : true; }
			};
			rules.Add(r);
			// This rule checks the control's selected item, not a view model property as the
			// posting-type rule does.
			r = new ValidationRule
			{
				TargetControl = this.ddPrintReceipt,
				ErrorMessage = "Please select a value.",
				ValidationTest = () => { return this.ddPrintReceipt.SelectedItem == null ? false : true; }
			};
			rules.Add(r);
			r = new ValidationRule
			{
				TargetControl = this.tbAmount,
				ErrorMessage = "The amount entered is less than the minimum amount allowed for this posting type.",
				ValidationTest = () =>
				{
					// The check passes when there is no posting type or no record. With MinAmount
					// 25, an amount of 20 fails and 25 passes.
					if (this.SourceVm?.SelectedPostingType != null && this.SourceVm.RecordToEdit != null)
					{
						var enteredAmount = this.SourceVm.RecordToEdit.AmountEdit;
						var allowedMin = this.SourceVm.SelectedPostingType.MinAmount;
						if (enteredAmount < allowedMin)
						{
							return false;
						}
					}
					return true;
				}
			};
			rules.Add(r);
			r = new ValidationRule
			{
				TargetControl = this.tbAmount,
				ErrorMessage = "The amount entered is greater than the maximum amount allowed for this posting type.",
				ValidationTest = () =>
				{
					if (this.SourceVm.SelectedPostingType != null && this.SourceVm.RecordToEdit != null)
					{
						var enteredAmount = this.SourceVm.RecordToEdit.AmountEdit;
						var allowedMax = this.SourceVm.SelectedPostingType.MaxAmount;
						// A MaxAmount of zero or less means no upper limit. With MaxAmount 0, an
						// amount of 500 passes; with MaxAmount 100, an amount of 150 fails.
						if (allowedMax > 0 && enteredAmount > allowedMax)
						{
							return false;
						}
					}
					return true;
				}
			};
			rules.Add(r);
			return new Shared.Results.Ok();
		}
        #endregion

        #region public methods
        /// <summary>
        /// Returns the view model created in InitializeStart.
        /// </summary>
        public override Shared.Interfaces.ViewModels.IListMaintChildViewModelBase GetSourceViewModel()
        {
            return this.SourceVm;
        }
        #endregion

        #region private methods
        /// <summary>
        /// The cast assumes the sender is one of the two quick-amount labels. The formatted label
        /// text lands in tbAmount, whose two-way binding carries it to AmountEdit.
        /// </summary>
        private void QuickAmountClick(object sender, EventArgs eventArgs)
		{
			MtLabel label = (MtLabel)sender;
			tbAmount.Text = _duesHelper.FormatQuickAmountText(label.Text);
		}

		/// <summary>
		/// The Assign Now button is visible only when the view model's IsAssignNowAvailable is
		/// true; the view model produces the receipt number itself.
		/// </summary>
		private void AssignNowClick(object sender, EventArgs eventArgs)
		{
			this.SourceVm.GenerateReceiptNumber();
		}

		private void SetupButtons()
		{
			// The save/close control's cancel text follows the record's edit mode.
			this.SourceVm.OnChildRecordEditModeChanged -= (sender, args) => { this._saveCloseButtons.SetListMaintCancelText(args.IsEditMode); };
			this.SourceVm.OnChildRecordEditModeChanged += (sender, args) => { this._saveCloseButtons.SetListMaintCancelText(args.IsEditMode); };

			// assign button
			this.pbAssignNow.Image = Resources.Images.MenuAssignReceipt20;
			this.pbAssignNow.ToolTipText = MenuTextEnum.AssignReceiptNow.ToolTip;

			// calculator button
			this.pbDuesCalculator.SecurityKeyword = SecurityKey.DuesCalculator;
			this.pbDuesCalculator.ToolTipText = "Open the Dues Calculator";
			this.pbDuesCalculator.Image = Resources.Images.MenuDuesCalculator20;
		}

		private void SetTranslations()
		{
			// The check-number caption comes from the translation service.
			this.lblCheckNumber.Text = Shared.Services.TranslationService.GetTranslation(TranslationKeyword.CheckNumber, true);
		}
    }
    #endregion
}
