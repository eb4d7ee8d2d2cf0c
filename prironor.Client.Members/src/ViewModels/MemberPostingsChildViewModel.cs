using System;
using System.ComponentModel;
using System.Linq;
using prironor.Client.Members.Services;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Members.ViewModels
{
  /// <summary>
  /// Child editor for one dues or fee posting; the availability type decides which lists and drop
  /// downs apply.
  /// </summary>
  public class MemberPostingsChildViewModel :
    MtListMaintChildViewModel<prironor.Shared.DTOs.Members.MemberPostingDto>
  {
    //
    // Fields
    //
    private readonly MemberDataContainer _memberData;
    private bool _isPrintReceiptOnSaveAvailable;
    private bool _isAlwaysSyncStatus;

    private bool _isAssignNowAllowed;
    //
    // From Preferences
    private bool _isAssignNowPreference;
    private readonly PostingAvailabilityType _availabilityType;
    private readonly IDuesHelpers _duesHelper;

    //
    // Constructors
    //
    public MemberPostingsChildViewModel(
      VmServicePkg svcPkg,
      PostingAvailabilityType availabilityType,
      IDuesHelpers duesHelper,
      IWorkspaceDataContainer memberData)
      : base(svcPkg)
    {
      _availabilityType = availabilityType;
      _duesHelper = duesHelper;
      // The cast yields null for any other container type, and the dues paths that read
      // GeneralData would then throw.
      _memberData = memberData as MemberDataContainer;
    }

    private BindingList<prironor.Shared.DTOs.Picklists.StatusCodeListDto> _statusCodesList;
    
    //
    //Properties
    //
    public BindingList<prironor.Shared.DTOs.Picklists.StatusCodeListDto> StatusCodesList
    {
      get => _statusCodesList;
      set => SetValue(ref _statusCodesList, value);
    }

    private prironor.Shared.DTOs.Picklists.StatusCodeListDto _selectedStatus;

    public prironor.Shared.DTOs.Picklists.StatusCodeListDto SelectedStatus
    {
      get => _selectedStatus;
      set
      {
        // SetValue returns false when the value is unchanged, so the record copy and the amount
        // recalculation run only on a real change.
        if (!SetValue(ref _selectedStatus, value))
          return;
        //
        // Required to allow FindControls to update
        //
        if (value != null && RecordToEdit != null)
        {
          RecordToEdit.StatusId = _selectedStatus.StatusId;
          RecordToEdit.StatusName = _selectedStatus.StatusName;
        }

        // Runs even when the status is cleared, but it only refreshes the yearly dues text when a
        // status is selected.
        UpdateQuickAmounts();
      }
    }

    private BindingList<prironor.Shared.DTOs.Picklists.PaymentMethodTypeListDto> _paymentMethodsList;

    public BindingList<prironor.Shared.DTOs.Picklists.PaymentMethodTypeListDto> PaymentMethodsList
    {
      get => _paymentMethodsList;
      set => SetValue(ref _paymentMethodsList, value);
    }

    private prironor.Shared.DTOs.Picklists.PaymentMethodTypeListDto _selectedPaymentMethodType;

    public prironor.Shared.DTOs.Picklists.PaymentMethodTypeListDto SelectedPaymentMethodType
    {
      get => _selectedPaymentMethodType;
      set
      {
        if (!SetValue(ref _selectedPaymentMethodType, value))
          return;
        //
        // Required to allow FindControls to update
        //
        if (value != null && RecordToEdit != null)
        {
          RecordToEdit.PaymentMethodId = _selectedPaymentMethodType.PaymentMethodId;
          RecordToEdit.PaymentMethodName = _selectedPaymentMethodType.PaymentMethodName;
        }
      }
    }

    private BindingList<prironor.Shared.DTOs.Picklists.PostingTypeListDto> _postingTypeList;

    public BindingList<prironor.Shared.DTOs.Picklists.PostingTypeListDto> PostingTypeList
    {
      get => _postingTypeList;
      set => SetValue(ref _postingTypeList, value);
    }

    private prironor.Shared.DTOs.Picklists.PostingTypeListDto _selectedPostingType;

    public prironor.Shared.DTOs.Picklists.PostingTypeListDto SelectedPostingType
    {
      get => _selectedPostingType;
      set
      {
        if (!SetValue(ref _selectedPostingType, value))
          return;

        //
        // Required to allow FindControls to update
        //
        if (value != null && RecordToEdit != null)
        {
          RecordToEdit.PostingTypeId = _selectedPostingType.PostingTypeId;
          RecordToEdit.PostingTypeName = _selectedPostingType.PostingTypeName;
          // Copies the receipt flag onto the record so the record itself knows whether a receipt
          // applies to this type.
          RecordToEdit.IsReceiptAllowedForPostingType = _selectedPostingType.IsGenerateReceipt;
        }

        RaisePropertyChanged(nameof(IsUsesReceipt));
        RaisePropertyChanged(nameof(IsAssignNowAvailable));
        UpdateQuickAmounts();
        // Order matters: the quick amounts, the default amount and the end date all read the
        // posting type that was just set.
        SetDefaultAmount();
        SetSuggestedEndDate();
      }
    }




    /// <summary>
    /// With no posting type selected, receipts and assign now are both reported as unavailable.
    /// </summary>
    public bool IsUsesReceipt => SelectedPostingType?.IsGenerateReceipt ?? false;

    public bool IsAssignNowAvailable => IsUsesReceipt && _isAssignNowAllowed; 


    public bool IsReceiptBookEditable { get; private set; }

    private BindingList<prironor.Shared.DTOs.Picklists.PostingPrintReceiptDto> _printReceiptList;

    public BindingList<prironor.Shared.DTOs.Picklists.PostingPrintReceiptDto> PrintReceiptList
    {
      get => _printReceiptList;
      set => SetValue(ref _printReceiptList, value);
    }

    private prironor.Shared.DTOs.Picklists.PostingPrintReceiptDto _selectedPrintReceiptType;

    public prironor.Shared.DTOs.Picklists.PostingPrintReceiptDto SelectedPrintReceiptType
    {
      get => _selectedPrintReceiptType;
      set
      {
        if (!SetValue(ref _selectedPrintReceiptType, value))
          return;

        //
        // Required to allow FindControls to update
        //
        if (value != null && RecordToEdit != null)
          RecordToEdit.PrintReceiptCode = _selectedPrintReceiptType.DataValue;
      }
    }

    private string _minForPostingType;
    /// <summary>
    /// Formatted string of minimum amount for posting type
    /// </summary>
    public string MinForPostingType
    {
      get => _minForPostingType;
      set => SetValue(ref _minForPostingType, value);
    }

    private string _maxForPostingType;
    /// <summary>
    /// Formatted string of maximum amount for posting type
    /// </summary>
    public string MaxForPostingType
    {
      get => _maxForPostingType;
      set => SetValue(ref _maxForPostingType, value);
    }

    private string _defaultForPostingType;
    /// <summary>
    /// Formatted string of default amount for posting type
    /// </summary>
    public string DefaultForPostingType
    {
      get => _defaultForPostingType;
      set => SetValue(ref _defaultForPostingType, value);
    }

    private string _yearlyDuesAmount;

    /// <summary>
    /// Formatted string for Yearly Dues Amount
    /// </summary>
    public string YearlyDuesAmount
    {
      get => _yearlyDuesAmount;
      set => SetValue(ref _yearlyDuesAmount, value);
    }

    //
    // Inherited
    //
    protected override IResult OnInitialize(
      params object[] args)
    {
      // Security must run before the lists are loaded, because SetupLists reads the print-on-save
      // permission.
      SetupSecurity();
      var getListResult = SetupLists();
      if (getListResult.IsError)
        return getListResult;

      //
      // Record To Edit changed (record may be set to new)
      //
      OnRecordToEditChanged += (e,
                                p) => {
        RecordToEditChanged();

        //
        // Return the result. 
        //
        return;
      };

      //
      // Finished
      //
      return new Ok();
    }

    /// <summary>
    /// Uses the status and date currently on screen, since the member container does not yet hold
    /// the unsaved edits.
    /// </summary>
    public void ShowDuesCalculator()
    {
      //
      // Can't use DataContainer, it hasn't been updated yet
      //
      var dto = new ViewDataTDto<prironor.Shared.DTOs.Members.DuesCalculatorDto>(
                                                                         new prironor.Shared.DTOs.Members.DuesCalculatorDto(true)
                                                                         {
                                                                           CurrentStatus = SelectedStatus,
                                                                           DatePosted = RecordToEdit.DatePosted,
                                                                           StatusCodeList = StatusCodesList
                                                                         }
                                                                        );

      ViewSvc.OpenDialogWithParm("DuesCalculatorView", dto, ParentControl.FindForm());
    }

    public void GenerateReceiptNumber()
    {
      if (!IsUsesReceipt)
        return;

      _duesHelper.GenerateReceiptNumber(RecordToEdit, _availabilityType);
    }

    /// <summary>
    /// The stored amount gets its sign from the posting type; for example, AmountEdit 50 can be
    /// stored as -50 for a type that helpers treat as a credit.
    /// </summary>
    public override bool SaveChanges()
    {
      if (!IsSaveAllowed)
        return false;

      //
      // Set the correct sign
      //
      RecordToEdit.Amount = _duesHelper.SetSign(RecordToEdit.AmountEdit, SelectedPostingType);


      //
      // Auto Generate Receipt number if none given
      //
      if (SelectedPostingType.IsGenerateReceipt)
      {
        // A receipt number already entered by hand is kept; a new number is generated only when
        // there is none.
        if (!RecordToEdit.ReceiptNumber.HasValue)
          _duesHelper.GenerateReceiptNumber(RecordToEdit, _availabilityType);
      }
      //
      // No further changes
      //
      IsEditMode = false;
      NotifySaveReady();

      return true;
    }

    /// <summary>
    /// Clearing the selections here also runs their setters, which skip record updates because the
    /// values are null.
    /// </summary>
    protected override void Reset()
    {
      SelectedStatus = null;
      SelectedPaymentMethodType = null;
      SelectedPostingType = null;
      SelectedPrintReceiptType = null;
    }


    protected override IResult SetupLists()
    {
      //
      // Get Lists
      //
      try
      {
        PostingTypeList = DataSvc.GetCollection<prironor.Shared.DTOs.Picklists.PostingTypeListDto>(_availabilityType);
        PrintReceiptList = DataSvc.GetCollection<prironor.Shared.DTOs.Picklists.PostingPrintReceiptDto>();
        PaymentMethodsList = DataSvc.GetCollection<prironor.Shared.DTOs.Picklists.PaymentMethodTypeListDto>();
      }
      catch (Exception ex)
      {
        return new DbError(ex);
      }

      // Removes the print-on-save option from the local list only, so users without the permission
      // cannot choose it.
      if (_isPrintReceiptOnSaveAvailable == false)
      {
        //
        // Delete the P - Print On Save Record
        // The user doesn't have permission, so delete it locally. it isn't saved
        //
        var record = PrintReceiptList.FirstOrDefault(p => p.DataValue == "P");
        if (record != null)
          PrintReceiptList.Remove(record);
      }

      // Adds a "(None)" entry with id 0 so a posting can have no payment method.
      DropDownSvc.AddListItem(PaymentMethodsList, "(None)", 0);

      //
      // Status only used for Member Dues Posting View
      //
      if (_availabilityType == PostingAvailabilityType.MemberDues)
      {
        try
        {
          // The status list is loaded only for dues, so StatusCodesList stays null on the fee
          // screen.
          StatusCodesList = DataSvc.GetCollection<prironor.Shared.DTOs.Picklists.StatusCodeListDto>();
        }
        catch (Exception ex)
        {
          return new DbError(ex);
        }
      }

      return new Ok();
    }
    
    protected override void SetListSelections()
    {
      //
      // Updated Receipt Code must match the description in the Combo Box, or save the code instead
      // Always set these
      //
      SelectedPrintReceiptType = DropDownSvc.GetComboBoxStringListRecordOrDefault(RecordToEdit.PrintReceiptCode,
                                                                                  PrintReceiptList);


      SelectedPaymentMethodType = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.PaymentMethodId,
                                                                           PaymentMethodsList);
      //
      // Member Dues Posting Sheet uses Status Drop Down
      //
      if (_availabilityType == PostingAvailabilityType.MemberDues)
      {
        // Existing postings keep their own stored status, while new ones start from the member's
        // current status.
        var statusId = RecordToEdit.IsLinkedToDatabase
                         ? RecordToEdit.StatusId
                         : _memberData.GeneralData.StatusId;

        SelectedStatus = DropDownSvc.GetSystemListRecordOrDefault(statusId, StatusCodesList);


        //
        // By default Update records to the current status, if always is true and
        // the user didn't explicitly choose 'no update' from the Yearly Dues calculator
        //
        if (RecordToEdit.IsLinkedToDatabase == false &&
            _isAlwaysSyncStatus)
          RecordToEdit.IsUpdateRecordStatus = true;

        //
        // Standard Posting is not available
        //
        if (ApplicationService.IsProfessionalVersion)
          SelectedPostingType = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.PostingTypeId,
                                                                         PostingTypeList);
        else
        { 
          //
          // Even if Posting Type is not linked in the Record, set it to the Standard default
          //
          var getResult = _duesHelper.GetDefaultStandardPostingTypeId(PostingTypeList);
          // When no default standard type can be found, the error is reported and the posting type
          // stays unselected.
          if (getResult.IsError)
          {
            ExceptionSvc.HandleErrorResult(getResult);
            return;
          }

          // First throws if the returned id is not in the list, so the helper has to return an id
          // taken from PostingTypeList.
          SelectedPostingType = PostingTypeList.First(p => p.PostingTypeId == (int)getResult.OkReturnValue);
        }
      }

      //
      // Fee page uses Posting Type Drop Down; the donations page takes the donation type
      //
      if (_availabilityType == PostingAvailabilityType.MemberFees || _availabilityType == PostingAvailabilityType.Donations)
      {
        SelectedPostingType = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.PostingTypeId,
                                                                       PostingTypeList);
      }
    }


    /// <summary>
    /// Sets only the editable amount; SaveChanges applies the sign later.
    /// </summary>
    public void SetAmountFromDuesCalculator(decimal amount)
    {
      RecordToEdit.AmountEdit = amount;
    }



    //
    // Private Methods
    //

    /// <summary>
    /// Sets the suggested end date, if it is not set
    /// for new records
    /// </summary>
    private void SetSuggestedEndDate()
    {
      //
      // Only needed with Members dues, must be Professional
      //
      if (!ApplicationService.IsProfessionalVersion || _availabilityType != PostingAvailabilityType.MemberDues)
        return;

      //
      // Posting Type not set yet
      //
      if (SelectedPostingType == null)
        return;

      //
      // New record only
      //
      if (RecordToEdit.IsLinkedToDatabase)
        return;

      //
      // Only suggest if its not already set to a valid value
      //
      if (RecordToEdit.UpdateRecordEndDate == null)
        RecordToEdit.UpdateRecordEndDate = _duesHelper.GetSuggestedEndDate(_memberData.GeneralData.EndDate,
                                                                         SelectedPostingType.DebitCreditType
                                                                        );
    }

    /// <summary>
    /// Setup some preference security options
    /// </summary>
    private void SetupSecurity()
    {
      // Outside the professional version, print on save, assign now and receipt book editing are
      // always off.
      if (ApplicationService.IsProfessionalVersion)
      {
        //
        // IsAssignNowPreference
        //
        _isPrintReceiptOnSaveAvailable = CheckSecurity(SecurityKey.PostingsPrintReceiptOnSave, false);

        var pref = DataSvc.GetPreference(Preference.IsPostingsAssignNowEnabled);
        _isAssignNowPreference = pref.BoolValueDisplay;

        //
        // Receipt IsEditable
        //
        pref = DataSvc.GetPreference(Preference.ReceiptBookIsEditable);
        IsReceiptBookEditable = pref.BoolValueDisplay;
      }
      else
      {
        _isPrintReceiptOnSaveAvailable = false;
        _isAssignNowPreference = false;
        IsReceiptBookEditable = false;
      }

      //
      // Always Sync
      //
      _isAlwaysSyncStatus = false;
      // The always-sync preference is read only for dues postings; for fees it is always false.
      if (_availabilityType == PostingAvailabilityType.MemberDues)
      {
        var pref = DataSvc.GetPreference(Preference.IsPostingsAlwaysSyncStatus);
        _isAlwaysSyncStatus = pref.BoolValueDisplay;
      }
    }

    //
    // Override event handler to initialize record
    //
    private void RecordToEditChanged()
    {
      //
      // Reset changed Lists/Selections
      //
      Reset();

      //
      // No record selected
      //
      if (RecordToEdit == null)
        return;

      //
      // Always determine if its a NEW record
      // always set some defaults
      //
      if (RecordToEdit.IsLinkedToDatabase == false &&
          RecordToEdit.MemberId == 0)
      {
        //
        // Default Dates: These will get updated later on IF IsAssignNow gets toggled
        //
        RecordToEdit.DatePosted = DateTime.Now;
        // The recognized date and the updated date start equal to the posted date.
        RecordToEdit.DateRecognized = RecordToEdit.DatePosted;
        RecordToEdit.UpdatedDate = RecordToEdit.DatePosted;

        //
        // IsAssignNow can be set, it will have 2 days added for you
        //
        _isAssignNowAllowed = _isAssignNowPreference;
      }
      else
      {
        //
        // Not a New record, so assign now doesn't apply
        //
        _isAssignNowAllowed = false;
      }

      //
      // Drop Down Selections
      //
      SetListSelections();

      //
      // Always false, unless its set (by the controller)
      //
      RecordToEdit.IsRecordCopy = false;

      //
      // Always set to not dirty
      //
      RecordToEdit.SetClean();
    }

    //
    // Setting the selected type, change the quick amounts view
    //
    private void UpdateQuickAmounts()
    {
      // Skipped during initialization, so the quick amount texts are first filled in by a later
      // selection change.
      if (IsInitializing)
        return;

      if (SelectedPostingType != null)
      {
        MinForPostingType = SelectedPostingType.MinAmount.ToString("C");
        MaxForPostingType = SelectedPostingType.MaxAmount.ToString("C");
        DefaultForPostingType = SelectedPostingType.DefaultAmount.ToString("C");
      }

      if (SelectedStatus != null)
        YearlyDuesAmount = SelectedStatus.YearlyDues.ToString("C");
    }

    /// <summary>
    /// Given the option and status sets the amount.
    /// Only sets it on:
    /// 1) new record, or
    /// 2) changing the option/status 
    /// </summary>
    private void SetDefaultAmount()
    {
      //
      // Don't default it, while the ViewModel is first being set up
      //
      if (IsInitializing)
        return;

      //
      // If not a new record, don't set the amount
      //
      if (SelectedPostingType != null &&
          RecordToEdit.IsLinkedToDatabase == false &&
          RecordToEdit.IsRecordCopy == false)
      {
        // Sets the default amount only on new, non-copied records, so saved amounts and copied
        // amounts are kept.
        RecordToEdit.AmountEdit = SelectedPostingType.DefaultAmount;
      }
    }
  }
}
