/*
 * Builds the member status editor: InitializeStart takes a MemberDataContainer, builds photo view
 * data and a MemberStatusViewModel from it, initializes the view model, then adds a photo control
 * at runtime and wires up tooltips, the editable dropdowns and the history button.
 * InitializeDataBindings binds flags, title and dates straight to MemberData.GeneralData, and
 * binds the picklists, their selections and the start date to the view model. InitializeValidation
 * registers the rules that SaveChanges runs through ValidateChildren before handing the save to
 * the view model. Posting messages from the messenger are forwarded to the view model as status
 * updates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Members.Services;
using prironor.Client.Members.ViewModels;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Members.UserControls;

[Export]
[PartCreationPolicy(CreationPolicy.NonShared)]
public partial class MemberStatusUserControl : MtUserControlBase
{
    #region Private Members

    /// <summary>
    /// Built once per InitializeStart from GeneralData; the same instance is passed to both the
    /// view model and the photo control, so both see one photo state.
    /// </summary>
    private ViewDataPhotoMaintDto _photoViewData;
    /// <summary>
    /// Held through its interface because which concrete photo control is created depends on screen
    /// height; it is only set once SetupPhotoControl runs.
    /// </summary>
    private prironor.Shared.Interfaces.UserControls.IMemberPhotoUserControl _photoUserControl;

    #endregion

    #region Constructors

    //================================================================================
    // Constructors
    //================================================================================

    public MemberStatusUserControl()
    {
        // Creates the designer layout, including the hidden placeholder label that
        // SetupPhotoControl later uses for positioning.
        InitializeComponent();

        // Registered at construction, but the handler calls SourceVm, which exists only after
        // InitializeStart has created it.
        Messenger.Default.Register<MemberUpdatesViaPostingMessage>(this, ProcessStatusChangeMessage);
    }

    #endregion

    #region Private Properties

    /// <summary>
    /// Assigned from args[0] in InitializeStart; the bindings below write edits straight into its
    /// GeneralData.
    /// </summary>
    private MemberDataContainer MemberData { get; set; }

    /// <summary>
    /// Source of the picklists, the current selections and StartDateEdit, and the target of every
    /// save, cancel and add action.
    /// </summary>
    private MemberStatusViewModel SourceVm { get; set; }

    #endregion

    #region Public Properties

    //================================================================================
    // Public Properties
    //================================================================================

    public bool IsSaveAllowed => ValidateChildren(); // Validates all child controls

    #endregion

    #region Base Class Overrides

    //================================================================================
    // Base Class Overrides
    //================================================================================

    protected override IResult InitializeStart(object[] args)
    {
        // The argument list must match the given type list; on mismatch an error is returned and
        // MemberData, SourceVm and the photo control stay unset.
        if (!CheckArgs(args, new[] { typeof(MemberDataContainer) }))
        {
            return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
        }

        // The cast cannot fail here because CheckArgs has already matched the type.
        MemberData = (MemberDataContainer)args[0];

        // Initialize Photo Maintenance Viewdata
        _photoViewData = new ViewDataPhotoMaintDto(MemberData.GeneralData.MemberId, MemberData.GeneralData.Photo,
            MemberData.GeneralData.MemberPhotoId, global::prironor.Enum.BlobDataType.Member, null, MemberData.StorageType);

        // Loads the provided View Model
        SourceVm = new MemberStatusViewModel(VmSvcPkg, MemberData, _photoViewData);

        // The view model is initialized before the photo control, so an error here returns before
        // any photo control is added to Controls.
        var result = SourceVm.Initialize(this);
        if (result.IsError)
        {
            return result;
        }

        // Any photo setup error is passed back as is, and the tooltip, dropdown and button wiring
        // below is skipped.
        result = SetupPhotoControl();
        if (result.IsError)
        {
            return result;
        }

        // Assign tool tips at runtime, overriding visual studio settings
        SetupTooltips();
        // Must run after SourceVm exists, because the new-item handlers call into it.
        SetupEditableDropdowns();
        SetupButtons();

        return new Ok();
    }

    /// <summary>
    /// Returns false without calling the view model when any validation rule fails; otherwise
    /// returns the view model's own result for the given member id.
    /// </summary>
    public bool SaveChanges(int memberId)
    {
        if (!IsSaveAllowed)
        {
            return false;
        }

        return SourceVm.SaveChanges(memberId);
    }

    public override void CancelChanges()
    {
        // All undo work is left to the view model; the control keeps no edit state of its own.
        SourceVm.CancelChanges();
    }

    /// <summary>
    /// Relies on MemberData and SourceVm, so it works only after InitializeStart has succeeded.
    /// </summary>
    protected override IResult InitializeDataBindings()
    {
        // Age and anniversary years are bound to int? values in GeneralData and are display-only,
        // so users cannot type into them.
        tbAge.IsReadOnly = true;
        tbAnniversaryYears.IsReadOnly = true;

        // OnPropertyChanged pushes each toggle change into GeneralData at once, not when the
        // control loses focus.
        BindingService.Set<bool>(tgFlag, nameof(tgFlag.Value), MemberData.GeneralData, () => MemberData.GeneralData.IsFlag, updateMode: DataSourceUpdateMode.OnPropertyChanged);

        BindingService.Set<string>(tbTitle, nameof(tbTitle.Text), MemberData.GeneralData, () => MemberData.GeneralData.Title, updateMode: DataSourceUpdateMode.OnPropertyChanged);

        // DisplayMember is set before DataSource is bound, so items show their
        // DisplayValueProperty text rather than the type name.
        ddOccupation.DisplayMember = "DisplayValueProperty";
        // The list is bound before the selection, so the selected item can be resolved against
        // items already loaded.
        BindingService.Set<BindingList<OccupationListDto>>(ddOccupation, nameof(ddOccupation.DataSource), SourceVm, () => SourceVm.OccupationList, updateMode: DataSourceUpdateMode.OnPropertyChanged);
        BindingService.Set<OccupationListDto>(ddOccupation, nameof(ddOccupation.SelectedValue), SourceVm, () => SourceVm.SelectedOccupation, updateMode: DataSourceUpdateMode.OnPropertyChanged);

        ddReference.DisplayMember = "DisplayValueProperty";
        BindingService.Set<BindingList<ReferenceListDto>>(ddReference, nameof(ddReference.DataSource), SourceVm, () => SourceVm.ReferenceList, updateMode: DataSourceUpdateMode.OnPropertyChanged);
        BindingService.Set<ReferenceListDto>(ddReference, nameof(ddReference.SelectedValue), SourceVm, () => SourceVm.SelectedReference, updateMode: DataSourceUpdateMode.OnPropertyChanged);

        ddSex.DisplayMember = "DisplayValueProperty";
        BindingService.Set<BindingList<GenderListDto>>(ddSex, nameof(ddSex.DataSource), SourceVm, () => SourceVm.GenderList, updateMode: DataSourceUpdateMode.OnPropertyChanged);
        BindingService.Set<GenderListDto>(ddSex, nameof(ddSex.SelectedValue), SourceVm, () => SourceVm.SelectedGender, updateMode: DataSourceUpdateMode.OnPropertyChanged);

        ddStatus.DisplayMember = "DisplayValueProperty";
        BindingService.Set<BindingList<StatusCodeListDto>>(ddStatus, nameof(ddStatus.DataSource), SourceVm, () => SourceVm.StatusCodeList, updateMode: DataSourceUpdateMode.OnPropertyChanged);
        BindingService.Set<StatusCodeListDto>(ddStatus, nameof(ddStatus.SelectedValue), SourceVm, () => SourceVm.SelectedStatus, updateMode: DataSourceUpdateMode.OnPropertyChanged);

        // Unlike the end date, the start date goes through the view model's StartDateEdit and is
        // bound with ignoreScreenValidation, so this binding skips screen validation.
        BindingService.Set<DateTime?>(dtStartDate, nameof(dtStartDate.NullableValue), SourceVm, () => SourceVm.StartDateEdit, updateMode: DataSourceUpdateMode.OnPropertyChanged, ignoreScreenValidation: true);
        BindingService.Set<DateTime?>(dtEndDate, nameof(dtEndDate.NullableValue), MemberData.GeneralData, () => MemberData.GeneralData.EndDate, updateMode: DataSourceUpdateMode.OnPropertyChanged);

        BindingService.Set<DateTime?>(dtAnniversary, nameof(dtAnniversary.NullableValue), MemberData.GeneralData, () => MemberData.GeneralData.AnniversaryDate, updateMode: DataSourceUpdateMode.OnPropertyChanged);
        BindingService.Set<int?>(tbAnniversaryYears, nameof(tbAnniversaryYears.Text), MemberData.GeneralData, () => MemberData.GeneralData.AnniversaryDateYears, updateMode: DataSourceUpdateMode.OnPropertyChanged);

        BindingService.Set<DateTime?>(dtBirthdate, nameof(dtBirthdate.NullableValue), MemberData.GeneralData, () => MemberData.GeneralData.BirthDate, updateMode: DataSourceUpdateMode.OnPropertyChanged);
        BindingService.Set<int?>(tbAge, nameof(tbAge.Text), MemberData.GeneralData, () => MemberData.GeneralData.BirthDateAge, updateMode: DataSourceUpdateMode.OnPropertyChanged);

        BindingService.Set<bool>(tgIncludeInMailings, nameof(tgIncludeInMailings.Value), MemberData.GeneralData, () => MemberData.GeneralData.IsIncludeInMailings, updateMode: DataSourceUpdateMode.OnPropertyChanged);
        BindingService.Set<bool>(tgIncludeOnReports, nameof(tgIncludeOnReports.Value), MemberData.GeneralData, () => MemberData.GeneralData.IsIncludeOnReports, updateMode: DataSourceUpdateMode.OnPropertyChanged);
        BindingService.Set<bool>(tgHeadOfHousehold, nameof(tgHeadOfHousehold.Value), MemberData.GeneralData, () => MemberData.GeneralData.IsHeadOfHousehold, updateMode: DataSourceUpdateMode.OnPropertyChanged);

        // One-way only: the history button is enabled while IsLinkedToDatabase is true, and
        // clicking it never writes back.
        BindingService.SetOneWay<bool>(btnStatusHistory, nameof(btnStatusHistory.Enabled), MemberData.GeneralData, () => MemberData.GeneralData.IsLinkedToDatabase);

        return new Ok();
    }

    protected override IResult InitializeValidation(ref List<ValidationRule> rules)
    {
        // Start Date, if entered, should preceed the End Date (if entered)
        ValidationRule rule = new()
        {
            TargetControl = dtStartDate,
            ErrorMessage = "The Start Date must preceed the End Date",
            ValidationTest = () =>
            {
              // Either date left empty passes, so a record with only a start or only an end date
              // is valid.
              if (dtStartDate.NullableValue is null || dtEndDate.NullableValue is null)
                {
                   return true;
                }
               else { 
                    // Equal dates pass: start 5 Mar with end 5 Mar gives true, while start 6 Mar
                    // with end 5 Mar gives false and shows the message on dtStartDate.
                    return dtStartDate.NullableValue > dtEndDate.NullableValue ? false: true;
               }
            }
        };
        rules.Add(rule);

        // Status must have a value
        rule = new ValidationRule
        {
            TargetControl = ddStatus,
            ErrorMessage = "Please select a value.",
            ValidationTest = () => ddStatus.SelectedItem == null ? false : true
        };
        // A null SelectedItem fails, which catches a status that was cleared or typed in but never
        // added to the list.
        rules.Add(rule);

        // Occupation field must have a value
        rule = new ValidationRule
        {
            TargetControl = ddOccupation,
            ErrorMessage = "Please select a value.",
            ValidationTest = () => ddOccupation.SelectedItem == null ? false : true
        };
        rules.Add(rule);

        // Reference field must have a value
        rule = new ValidationRule
        {
            TargetControl = ddReference,
            ErrorMessage = "Please select a value.",
            ValidationTest = () => ddReference.SelectedItem == null ? false : true
        };
        rules.Add(rule);

        // Sex field must have a value
        rule = new ValidationRule
        {
            TargetControl = ddSex,
            ErrorMessage = "Please select a value.",
            ValidationTest = () => ddSex.SelectedItem == null ? false : true
        };
        // Rules are added in this order, so the date rule comes before the four required-selection
        // rules.
        rules.Add(rule);

        return new Ok();
    }

    #endregion

    #region Message Processing

    //================================================================================
    // Message Processing
    //================================================================================

    private void ProcessStatusChangeMessage(MemberUpdatesViaPostingMessage msg)
    {
        // Passes the message's member id, status, start and end dates through unchanged; the view
        // model applies them.
        SourceVm.SetPostingStatusUpdates(msg.MemberId, msg.StatusId, msg.StartDate, msg.EndDate);
    }

    #endregion

    #region Local Functions

    //================================================================================
    // Local Functions
    //================================================================================

    private void SetupButtons()
    {
        // ClickSecure is used instead of Click, and the handler only asks the view model to open
        // the history.
        btnStatusHistory.Image = Images.MenuEventLog20;
        btnStatusHistory.ToolTipText = "Maintain status change history.";
        btnStatusHistory.ClickSecure += delegate (object e, EventArgs p)
        {
            SourceVm.OpenStatusHistory();
        };
    }

    private void SetupTooltips()
    {
        // Set at runtime so these texts replace whatever the designer assigned.
        tgFlag.ToolTipText = "Marks the record for any reason you choose.";

        tgIncludeInMailings.ToolTipText = "Controls whether this record can appear on mailing labels.";
        tgIncludeOnReports.ToolTipText = "Controls whether this record can appear on reports.";
    }

    private void SetupEditableDropdowns()
    {
        // Status
        ddStatus.SetHasNewOption();
        // SetHasNewOption lets the user type a value that is not in the list; the typed string
        // goes to the view model, which owns the status list.
        ddStatus.OnNewItemEntered += (object sender, string s) =>
                                     {
                                       SourceVm.AddStatus(s);
                                     };

        // Occupation
        ddOccupation.SetHasNewOption();
        // Same pattern as status: the typed text is handed to AddOccupation.
        ddOccupation.OnNewItemEntered += (object sender, string s) =>
                                         {
                                           SourceVm.AddOccupation(s);
                                         };

        // Reference
        ddReference.SetHasNewOption();
        // Same pattern: the typed text is handed to AddReference.
        ddReference.OnNewItemEntered += (object sender, string s) =>
                                        {
                                          SourceVm.AddReference(s);
                                        };
    }

    private IResult SetupPhotoControl()
    {
        // Setup the Photo User control

        // Display the appropriate control, depending on screen height
        if (ApplicationService.IsReducedScreenHeight)
        {
            // On a reduced screen height the mini photo control is used, so the whole form can
            // fit.
            _photoUserControl = new prironor.Client.Common.UserControls.Photo.PhotoMiniUserControl();   // Reduced size Photo Control
        }
        else
        {
            _photoUserControl = new prironor.Client.Common.UserControls.Photo.PhotoUserControl();       // Full size Photo Control
        }

        // The interface must be cast to Control to be added; it then takes the hidden
        // placeholder's location and tab index, so the placeholder decides where the photo control
        // sits.
        Controls.Add((Control)_photoUserControl);                                       // Add it to the form, and move its location to match the placeholder control
        _photoUserControl.Location = lblPhotoControlPosition.Location;
        _photoUserControl.TabIndex = lblPhotoControlPosition.TabIndex;
        // Initialized with the same view data given to the view model; on error it returns before
        // the change handler is attached, though the control has already been added.
        var result = _photoUserControl.Initialize(new object[] { _photoViewData });
        if (result.IsError)
        {
            return result;
        }

        // When photo changes, offload to Source VM
        _photoUserControl.OnPhotoChanged += (object sender, prironor.Shared.Interfaces.Args.PhotoEventArgs eventArgs) =>
                                            {
                                                // Photo changes are not kept here; they are sent to
                                                // the view model, which saves them with the rest of
                                                // the member data.
                                                SourceVm.PhotoChanged(eventArgs);
                                            };

        // Reached only after the photo control has been added, initialized and hooked to the view
        // model.
        return new Ok();
    }

    #endregion
}
