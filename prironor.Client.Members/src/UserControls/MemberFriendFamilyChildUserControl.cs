/*
 * Edits one record from a member's friend-and-family list by binding its name, ID, birthdate,
 * contact, email, comments and check-in fields to the form, and re-binding them each time the view
 * model swaps the record being edited. InitializeStart must run first: it stores the member data
 * and save/close buttons and creates SourceVm, which every later method reads.
 * InitializeDataBindings binds the association and gender lists and connects the photo control to
 * the view model both ways. InitializeValidation adds the required-field rules.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using prironor.Client.Members.Services;
using prironor.Client.Members.ViewModels;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Members.UserControls
{
    public partial class MemberFriendFamilyChildUserControl : MtListMaintChildUserControl
    {
        public MemberFriendFamilyChildUserControl()
        {
            InitializeComponent();
        }

        #region Private Variables

        /// <summary>
        /// The first argument to InitializeStart. It is handed to the view model and supplies the
        /// storage type for the photo control.
        /// </summary>
        private MemberDataContainer _memberData;
        /// <summary>
        /// The second argument to InitializeStart. Its save button is bound to the record's dirty
        /// state, and its cancel text follows edit mode.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        /// <summary>
        /// Null until InitializeStart creates it, which is why the validation tests reach it
        /// through ?.
        /// </summary>
        private MemberFriendFamilyChildViewModel SourceVm { get; set; }
        /// <summary>
        /// Built once in InitializeStart and passed to ucPhoto.
        /// </summary>
        private ViewDataPhotoMaintDto _photoViewData;

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Runs each time the view model replaces RecordToEdit. Every old binding is removed first,
        /// so no control stays tied to the previous record.
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            #region Bindings

            // Clean-up the old bindings so we can set new ones
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(tbPrefix);
            BindingService.Remove(tbFirstName);
            BindingService.Remove(tbMiddleName);
            BindingService.Remove(tbLastName);
            BindingService.Remove(tbSuffix);
            BindingService.Remove(tbDisplayId);
            BindingService.Remove(dtBirthdate);
            BindingService.Remove(tbIceContact);
            BindingService.Remove(tbIcePhone);
            BindingService.Remove(tbWorkPhone);
            BindingService.Remove(tbEmail);
            BindingService.Remove(tbComments);
            BindingService.Remove(tgAllowCheckin);

            // Clear values from fields that do not have bindings
            dtBirthdate.ClearDate();

            // When no record is selected, the fields and the save button stay unbound and the
            // birthdate stays cleared.
            if (SourceVm.RecordToEdit != null)
            {
                // One-way only: the save button is enabled only while the current record reports
                // IsDirty.
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);

                // OnPropertyChanged writes each edit into the record as the text changes, not when
                // focus leaves the box.
                BindingService.Set(tbPrefix, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.NamePrefix, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tbFirstName, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.FirstName, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tbMiddleName, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.MiddleName, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tbLastName, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.LastName, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tbSuffix, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.NameSuffix, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tbDisplayId, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.DisplayId, DataSourceUpdateMode.OnPropertyChanged, true);

                // Bound through NullableValue, so the control can show a null BirthDate.
                BindingService.Set(dtBirthdate, "NullableValue", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.BirthDate, DataSourceUpdateMode.OnPropertyChanged, true);

                BindingService.Set(tbIceContact, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IceContact, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tbIcePhone, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IcePhone, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tbWorkPhone, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.WorkPhone, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tbEmail, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.Email, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tbComments, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.Comments, DataSourceUpdateMode.OnPropertyChanged, true);

                // The toggle's Value maps straight to IsCheckinAllowed, shown as YES or NO.
                BindingService.Set(tgAllowCheckin, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsCheckinAllowed, DataSourceUpdateMode.OnPropertyChanged, true);

            }

            #endregion Bindings

        }

        /// <summary>
        /// The arguments must be a MemberDataContainer followed by an ISaveCloseButtonControl.
        /// Otherwise an invalid-argument result is returned and no field is assigned.
        /// </summary>
        protected override IResult InitializeStart(params object[] args)
        {
            if (!CheckArgs(args, typeof(MemberDataContainer),
                typeof(ISaveCloseButtonControl)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _memberData = (MemberDataContainer)args[0];
            _saveCloseButtons = (ISaveCloseButtonControl)args[1];

            SourceVm = new MemberFriendFamilyChildViewModel(VmSvcPkg, _memberData);
            // The view model gets this control. If it reports an error, the method returns at once
            // and the photo control, handlers and tooltips are never set up.
            var results = SourceVm.Initialize(this);
            if (results.IsError)
            {
                return results;
            }

            // The photo starts with id 0 and null details, the member-photo blob type, and the
            // member data's storage type.
            _photoViewData = new ViewDataPhotoMaintDto(0,
                                null,
                                null,
                                prironor.Enum.BlobDataType.MemberPhoto,
                                null,
                                _memberData.StorageType);

            // Initialize the user control
            ucPhoto.Initialize(_photoViewData);

            // Subscribed only after Initialize succeeds, so a record set during Initialize never
            // reaches this handler.
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            SetupButtons();
            SetupToolTips();

            // Hands back the view model's own non-error result.
            return results;
        }

        protected override IResult InitializeDataBindings()
        {
            #region Bindings

            // DisplayMember is set between the DataSource and SelectedValue bindings, so the list
            // shows DisplayValueProperty while SelectedAssociationType holds the chosen value.
            BindingService.Set(ddAssociation, "DataSource", SourceVm, () => SourceVm.AssociationTypeList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddAssociation.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddAssociation, "SelectedValue", SourceVm, () => SourceVm.SelectedAssociationType, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(ddGender, "DataSource", SourceVm, () => SourceVm.GenderList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddGender.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddGender, "SelectedValue", SourceVm, () => SourceVm.SelectedGender, DataSourceUpdateMode.OnPropertyChanged, true);


            // Photo traffic goes both ways: changes in the control are reported to the view model,
            // and the view model can reset the control or load a new photo into it.
            ucPhoto.OnPhotoChanged += (s, args) => SourceVm.PhotoChanged(args);
            SourceVm.OnResetPhoto += (e, p) => ucPhoto.ResetPhoto();
            SourceVm.OnReloadPhoto += (sender, dto) => ucPhoto.LoadNewPhoto(dto);

            // The whole control is enabled only while the view model is in edit mode.
            BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);


            #endregion Bindings

            return new Ok();
        }

        /// <summary>
        /// Adds four rules. Each test returns true when its field is valid.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var r = new ValidationRule()
            {
                TargetControl = ddGender,
                ErrorMessage = "Please select a value.",
                ValidationTest = (() =>
                {
                    // Gender is required: the rule fails while no gender is selected.
                    return SourceVm?.SelectedGender == null ? false : true;
                })
            };
            rules.Add(r);

            r = new ValidationRule()
            {
                TargetControl = tbFirstName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = (() =>
                {
                    // Fails for a null or empty first name. The last-name and ID rules below work
                    // the same way.
                    return string.IsNullOrEmpty(SourceVm?.RecordToEdit.FirstName) ? false : true;
                })
            };
            rules.Add(r);
            r = new ValidationRule()
            {
                TargetControl = tbLastName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = (() =>
                {
                    return string.IsNullOrEmpty(SourceVm?.RecordToEdit.LastName) ? false : true;
                })
            };
            rules.Add(r);

            r = new ValidationRule()
            {
                TargetControl = tbDisplayId,
                ErrorMessage = "Please enter a value.",
                ValidationTest = (() =>
                {
                    return string.IsNullOrEmpty(SourceVm?.RecordToEdit.DisplayId) ? false : true;
                })
            };
            rules.Add(r);

            return new Ok();
        }

        /// <summary>
        /// Exposes the view model this control created to the base class.
        /// </summary>
        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        #endregion

        private void SetupButtons()
        {
            // Keeps the cancel button's text in step with the child record's edit mode.
            SourceVm.OnChildRecordEditModeChanged += (sender, args) => _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
        }

        private void SetupToolTips()
        {
            // The tooltip explains to users that the ID defaults to the parent member's ID but can
            // be changed.
            tbDisplayId.ToolTipText = "The ID defaults to the ID of the parent member record, but can be changed.";
        }

    }
}
