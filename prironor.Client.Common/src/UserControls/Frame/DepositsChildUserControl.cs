using System;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Frame;
using prironor.Client.Common.Views.Frame;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Resources;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Client.Common.Views.Search;


namespace prironor.Client.Common.UserControls.Frame
{
    /// <summary>
    /// Class <see cref="DepositsChildUserControl"/> is a composite <see cref="MtListMaintChildUserControl"/>
    /// meaning that it is one part of a multi-part list-maint frame and service.
    /// As such it displays a sub menu of actions, a sub list of entities, and an edit grid
    /// then manages edits on the sub entity
    /// </summary>
    [System.ComponentModel.Composition.Export]
    [System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public partial class DepositsChildUserControl : MtListMaintChildUserControl
    {
        #region Local fields & Properties

        //local copies of params
        private ISaveCloseButtonControl _saveCloseButtons;


        // Data Source(s)
        private DepositsChildViewModel SourceVm { get; set; }

        #endregion

        #region Constructor & Initialization

        /// <summary>
        /// Constructor
        /// </summary>
        public DepositsChildUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
            // Multi-select lets the delete button and the view model's selection tracking act on
            // several postings at once.
            gvPostings.MultiSelect = true;
        }

        /// <summary>
        /// Sets up static (one-time) data bindings and data retrieval
        /// </summary>
        /// <param name="args">
        /// args[0] = the save/close button control of the maint frame
        /// </param>
        protected override IResult InitializeStart(params object[] args)
        {
            // check param
            if (!CheckArgs(args, typeof(ISaveCloseButtonControl)))
            {
                // Exactly one argument is expected, and it must be the frame's
                // ISaveCloseButtonControl. Anything else stops initialization before any setup.
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // set the local copies
            _saveCloseButtons = (ISaveCloseButtonControl) args[0];

            // set up our grid columns
            gvPostings.CreateColumns<DepositDetailDto>();

            // set up (create, initialize) our source view model
            SourceVm = new DepositsChildViewModel(VmSvcPkg);
            // If the view model fails to initialize, return before the event subscriptions and
            // button setup below. The control is then left without those handlers.
            var retInit = SourceVm.Initialize(this);
            if (retInit.IsError)
            {
                return retInit;
            }

            // set up events
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            // set up our buttons
            SetupButtons();

            // set the sort order for the grid
            gvPostings.SetSort<DepositDetailDto>();

            // On success this is the view model's own result, passed up unchanged.
            return retInit;
        }

        /// <summary>
        /// Set up the buttons for this usercontrol
        /// </summary>
        private void SetupButtons()
        {
            // subscribe to any events within the user-control that may modify the enabled state of any of the buttons on the maint frame
            SourceVm.OnChildRecordEditModeChanged += delegate(object _, ListMaintEditModeChangedEventArgs args)
            {
                // The frame's cancel button text follows the child's edit mode.
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };

            // Search and delete both check the same CHG_DEPOSIT key, so one permission covers
            // adding and removing postings.
            btnSearch.SecurityKeyword = SecurityKey.CHG_DEPOSIT;
            btnSearch.Image = Images.ButtonSearchList24;
            btnSearch.ClickSecure += (s, e) => GetPostings();
            // This appends to the designer's empty tooltip, so only this text shows after one
            // setup.
            btnSearch.ToolTipText += "Choose postings to add to the deposit.";

            // set up the list-delete button
            btnDelete.SetTarget(gvPostings, SourceVm.DeletePostings, SecurityKey.CHG_DEPOSIT);
        }

        /// <summary>
        /// Sets up databindings for this usercontrol
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            // setting Enable and Readonly statuses
            BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);

            // data binding we only need to do once for any given user control

            return new Ok();
        }

        /// <summary>
        /// Set up validation rules
        /// Usercontrols may each have their own rules (where each control has its own error messaging )
        /// All the rules are combined in a master list which is attached to a common error/warning message-box 
        /// </summary>
        /// <param name="rules"></param>
        /// <returns></returns>
        protected override IResult InitializeValidation(ref System.Collections.Generic.List<ValidationRule> rules)
        {
            var vr = new ValidationRule
            {
                TargetControl = dtDepositDate,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // An empty date text fails the rule and shows the error against the date box.
                    if (string.IsNullOrEmpty(dtDepositDate.Text))
                    {
                        return false;
                    }

                    return true;
                }
            };
            // Rules are appended to the shared list, so the frame's common message box reports
            // them alongside other controls' rules.
            rules.Add(vr);
            
            vr = new ValidationRule
            {
                TargetControl = scDepositNumber,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // The deposit number is checked through its displayed Text, not its numeric
                    // Value.
                    if (string.IsNullOrEmpty(scDepositNumber.Text))
                    {
                        return false;
                    }

                    return true;
                }
            };
            rules.Add(vr);

            return new Ok();
        }

        /// <summary>
        /// Return a reference to this control's Source View Model (each instance MUST return a different reference)
        /// </summary>
        /// <returns></returns>
        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            // This is null until InitializeStart has run. Each instance creates its own view model
            // there, which meets the one-reference-per-instance rule.
            return SourceVm;
        }

        #endregion

        #region Events

        /// <summary>
        /// Event Listener
        /// Fires when the datasource record has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            // first, remove all our data-bindings
            BindingService.Remove(_saveCloseButtons.SaveButton);
            // Clear every binding before rebinding so no control stays tied to the previous
            // record. If the new record is null, the controls are simply left unbound.
            BindingService.Remove(dtDepositDate);
            BindingService.Remove(scDepositNumber);
            BindingService.Remove(emTotal);
            BindingService.Remove(gvPostings);
            
            // rebind to our current view model record
            if (SourceVm.RecordToEdit != null)
            {
                // Save is enabled only while the current record reports IsDirty, so an unchanged
                // record cannot be saved.
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
                // OnPropertyChanged writes each edit back to the record straight away. That keeps
                // IsDirty, and so the Save button, current while the user types rather than on
                // leaving the field.
                BindingService.Set(dtDepositDate, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.DepositDate, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(scDepositNumber, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.DepositNumber, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(emTotal, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.Amount, DataSourceUpdateMode.OnPropertyChanged, true);
                // The grid binds to the view model's DetailListDisplay, not to the record, so
                // adding or removing postings refreshes the grid through the view model.
                BindingService.Set(gvPostings, "DataSource", SourceVm, () => SourceVm.DetailListDisplay, DataSourceUpdateMode.OnPropertyChanged, true);

                // handle the grid's "SelectionChanged" event
                gvPostings.SelectionChanged += (s, args) => SourceVm.ListSelectionChanged(gvPostings.SelectedRows);
            }
        }

        #endregion

        #region Form Functions

        private void GetPostings()
        {
            // Since this is a search-build list, we open the search window with a context that allows more than one selection
            var args = new ViewDataQuickSelectDto(QuickSelectTypeEnum.PostingsForDeposit);
            // The dialog fills ResultList on this same args instance, which is why it is read
            // after the dialog closes.
            if (ViewSvc.OpenDialogWithParm(nameof(QuickSearchPostingsForDepositView), args, ParentForm) == DialogResult.OK)
            {
                var ret = args.ResultList;
                // A null list and an empty list both end here, because a null Count compares as
                // not greater than zero. Nothing is added in either case.
                if (!(ret?.Count > 0))
                {
                    return;
                }

                // we iterate through the search results returned from the search window and create a POCO for each item we want to add to the current list
                var detailsToAdd = new System.Collections.Generic.List<DepositDetailDto>();
                foreach (IQuickSearchResultDto resultRow in ret)
                {
                    // Result rows of any other type are skipped without notice.
                    if (resultRow is PostingQuickSearchResultDto result)
                    {
                        // create and add  detailed data for each item to our current list
                        detailsToAdd.Add(new DepositDetailDto
                        {
                            PostingId = result.RecordId,
                            AvailabilityId = result.AvailabilityId,
                            PaymentMethodId = result.PaymentMethodId,
                            PaymentMethodAbbr = result.PaymentMethodAbbr,
                            Comments = result.Comments,
                            DatePosted = result.DatePosted,
                            PostingTypeName = result.PostingTypeName,
                            Amount = result.Amount,
                            CheckNumber = result.CheckNumber,
                            AssociatedToName = result.AssociatedToName,
                            UpdatedDate = DateTime.Now,
                            IsLinkedToDatabase = false
                        });
                    }
                }

                // this function will add the items to the current list. It creates a local copy, and then alerts any listeners that it has changed.
                SourceVm.AddPostings(detailsToAdd);
            }
        }

        #endregion

        #region Overrides & Dispose

        /// <summary>
        /// Perform clean-up actions when this user-control gets disposed
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components owns the designer-created tooltip, so disposing it releases that too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
