/*
 * Hosts the editor for one address record inside a tab page. InitializeStart takes the view data
 * and the hosting RadPageViewPage, builds an AddressMaintViewModel around the record being edited,
 * and subscribes to its events. InitializeDataBindings binds each dropdown to a list and selection
 * on that view model, and binds the text boxes and toggle to its AddressRecord. View-model events
 * flow back out: a delete removes the record and its page, a type change retitles the page, and
 * dirty changes are re-raised as OnAddressIsDirtyChanged. Outside the professional version the
 * date-range, current-address and delete controls are hidden and the type is shown read-only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Address;
using prironor.Enum;
using prironor.Mef;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.Results;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Services;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.UserControls.Address
{
    public partial class AddressMaintUserControl : MtUserControlBase
    {
        //control fields
        private ViewDataEditDto<AddressDto> _viewData;

        //properties
        private AddressMaintViewModel SourceVm { get; set; }
        /// <summary>
        /// The tab page hosting this control; it is removed when the address is deleted and
        /// retitled when the address type changes.
        /// </summary>
        private RadPageViewPage ParentPage { get; set; }

        public AddressMaintUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();

            // The read-only type box starts hidden; InitializeDataBindings shows it in place of
            // ddAddressType only outside the professional version.
            tbStdAddressType.Visible = false;
        }

        /// <summary>
        /// Carries the view model's dirty flag, re-raised from SourceVmOnOnAddressDirtyChanged with
        /// the view model as sender.
        /// </summary>
        public event EventHandler<bool> OnAddressIsDirtyChanged;

        /// <summary>
        /// Reads through SourceVm, so it can only be called after InitializeStart has created the
        /// view model.
        /// </summary>
        public bool GetIsCurrentAddress() => SourceVm.AddressRecord.IsCurrentAddress;

        /// <summary>
        /// The save itself is done by the view model for the given parent record id, and its result
        /// is returned as is.
        /// </summary>
        public bool SaveAddress(int parentRecordId) => SourceVm.SaveChanges(parentRecordId);

        protected override IResult InitializeStart(object[] args)
        {

            // args[0] must be the view data and args[1] the hosting page; otherwise an
            // invalid-argument error is returned before any field is set.
            if (!CheckArgs(args, typeof(ViewDataEditDto<AddressDto>), typeof(RadPageViewPage)))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            _viewData = (ViewDataEditDto<AddressDto>)args[0];
            ParentPage = (RadPageViewPage)args[1];

            // The date-range service is resolved through MEF and handed to the view model.
            var dateRangeService = MefService.GetExportedValue<Shared.Interfaces.Services.IAddressDateRangeService>();

            //create the viewmodel
            SourceVm = new AddressMaintViewModel(VmSvcPkg, _viewData.RecordToEdit, dateRangeService);

            //start the vm and check for errors
            var result = SourceVm.Initialize(this);
            // On an error the method returns before any event, button or dropdown is wired.
            if (result.IsError) return result;

            //set up events
            SourceVm.OnAddressTypeChanged -= SourceVmOnAddressTypeChanged;
            // Each handler is removed before it is added, so a handler is never attached twice to
            // the same view model.
            SourceVm.OnAddressDeleted -= SourceVmOnAddressDeleted;
            SourceVm.OnAddressDirtyChanged -= SourceVmOnOnAddressDirtyChanged;
            SourceVm.OnAddressTypeChanged += SourceVmOnAddressTypeChanged;
            SourceVm.OnAddressDeleted += SourceVmOnAddressDeleted;
            SourceVm.OnAddressDirtyChanged += SourceVmOnOnAddressDirtyChanged;

            // These steps run after SourceVm exists because the button and dropdown handlers call
            // into it.
            SetTranslations();
            SetupButtons();
            SetupEditableDropdowns();

            return result;
        }

        /// <summary>
        /// The debug property view shows the record being edited.
        /// </summary>
        protected override IDto GetDebugPropertyDto() => _viewData.RecordToEdit;

        protected override IResult InitializeDataBindings()
        {
            // Each dropdown gets its list first, then the item property to display, then its
            // selection binding to the matching Selected property on the view model.
            BindingService.Set(ddAddressType, "DataSource", SourceVm, () => SourceVm.AddressTypeList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddAddressType.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddAddressType, "SelectedValue", SourceVm, () => SourceVm.SelectedAddressType, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(tbStdAddressType, "Text", SourceVm, () => SourceVm.StdAddressTypeName, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(ddCity, "DataSource", SourceVm, () => SourceVm.CityList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddCity.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddCity, "SelectedValue", SourceVm, () => SourceVm.SelectedCity, DataSourceUpdateMode.OnPropertyChanged, true);

            // The state box is only 59 pixels wide in the designer, so its drop-down is widened by
            // a 300 percentage setting.
            ddState.SetDropdownWidthPercentage(300);
            ddState.SetUseDropdownValue();
            BindingService.Set(ddState, "DataSource", SourceVm, () => SourceVm.StateList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddState.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddState, "SelectedValue", SourceVm, () => SourceVm.SelectedState, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(ddCounty, "DataSource", SourceVm, () => SourceVm.CountyList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddCounty.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddCounty, "SelectedValue", SourceVm, () => SourceVm.SelectedCounty, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(ddCountry, "DataSource", SourceVm, () => SourceVm.CountryList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddCountry.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddCountry, "SelectedValue", SourceVm, () => SourceVm.SelectedCountry, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(ddHomePhoneType, "DataSource", SourceVm, () => SourceVm.PhoneTypeList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddHomePhoneType.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddHomePhoneType, "SelectedValue", SourceVm, () => SourceVm.SelectedPhoneType, DataSourceUpdateMode.OnPropertyChanged, true);

            // The text fields and the toggle bind to the record object itself rather than the view
            // model, so edits land directly on AddressRecord.
            BindingService.Set(tbHomePhone, "Text", SourceVm.AddressRecord, () => SourceVm.AddressRecord.HomePhone, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tbAddress, "Text", SourceVm.AddressRecord, () => SourceVm.AddressRecord.Address, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tbZip, "Text", SourceVm.AddressRecord, () => SourceVm.AddressRecord.Zip, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(tgCurrentAddress, "Value", SourceVm.AddressRecord, () => SourceVm.AddressRecord.IsCurrentAddress, DataSourceUpdateMode.OnPropertyChanged, true);

            // One-way binding: the display text only flows from the view model into the read-only
            // box.
            BindingService.SetOneWay(tbDateRangeDisplay, "Text", SourceVm, () => SourceVm.AddressRangeDisplayText);

            if (!ApplicationService.IsProfessionalVersion)
            {
                lblCurrentAddress.Hide();
                tgCurrentAddress.Hide();
                vSeparatorBar.Hide();
                lblDateRange.Visible = false;
                tbDateRangeDisplay.Visible = false;
                btnEditDateRange.Visible = false;
                btnDeleteAddress.Visible = false;

                // The read-only type box takes the dropdown's position so the type appears in the
                // same spot while the dropdown is hidden.
                tbStdAddressType.Location = ddAddressType.Location;
                tbStdAddressType.Visible = true;
                ddAddressType.Visible = false;
            }

            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var addressType = new ValidationRule
            {
                TargetControl = ddCity,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                    {
                        // Each rule passes only when its dropdown has a selected item; typed text
                        // without a selection fails.
                        if (ddCity.SelectedItem == null) return false;
                        return true;
                    }
            };
            rules.Add(addressType);

            // The address type rule is added only when the type dropdown is visible, that is in
            // the professional version.
            if (ApplicationService.IsProfessionalVersion)
            {
                addressType = new ValidationRule
                {
                    TargetControl = ddAddressType,
                    ErrorMessage = "Please select a value.",
                    ValidationTest = () =>
                    {
                        if (ddAddressType.SelectedItem == null) return false;
                        return true;
                    }
                };
                rules.Add(addressType);
            }

            var state = new ValidationRule
            {
                TargetControl = ddState,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    if (ddState.SelectedItem == null) return false;
                    return true;
                }
            };
            rules.Add(state);

            var county = new ValidationRule
            {
                TargetControl = ddCounty,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    if (ddCounty.SelectedItem == null) return false;
                    return true;
                }
            };
            rules.Add(county);

            var country = new ValidationRule
            {
                TargetControl = ddCountry,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    if (ddCountry.SelectedItem == null) return false;
                    return true;
                }
            };
            rules.Add(country);

            var phoneType = new ValidationRule
            {
                TargetControl = ddHomePhoneType,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    if (ddHomePhoneType.SelectedItem == null) return false;
                    return true;
                }
            };
            rules.Add(phoneType);

            return new Ok();
        }

        /// <summary>
        /// Cancelling is left entirely to the view model.
        /// </summary>
        public override void CancelChanges() => SourceVm.CancelChanges();

        // initializiation steps
        private void SetupButtons()
        {
            // Outside the professional version the buttons are already hidden, so they get no
            // image, tooltip or click handler.
            if (!ApplicationService.IsProfessionalVersion) return;

            btnEditDateRange.Image = Images.MenuAddressDateRang20;
            btnEditDateRange.ToolTipText = "Specify the date ranges within which this address is active.";
            // These click handlers are anonymous, so unlike the view-model events they are not
            // removed before being added.
            btnEditDateRange.Click += (b, e) => SourceVm.EditDateRanges();

            btnDeleteAddress.Image = Images.MenuDelete20;
            btnDeleteAddress.ToolTipText = "Delete this address.";
            btnDeleteAddress.Click += (b, e) => SourceVm.DeleteAddress();
        }

        private void SetupEditableDropdowns()
        {
            // Each editable dropdown accepts a new entry; the typed text is passed to the view
            // model's matching Add method.
            ddAddressType.SetHasNewOption();
            ddAddressType.OnNewItemEntered += (sender, s) => SourceVm.AddAddressType(s);

            ddCity.SetHasNewOption();
            ddCity.OnNewItemEntered += (sender, s) => SourceVm.AddCity(s);

            ddCounty.SetHasNewOption();
            ddCounty.OnNewItemEntered += (sender, s) => SourceVm.AddCounty(s);
        }

        // events
        private void SourceVmOnAddressDeleted(object sender, DeletedRecordEventArgs e)
        {
            // The record is removed from the shared list first, then the hosting page is removed
            // from its owner's pages.
            _viewData.RecordList.Remove(_viewData.RecordToEdit);
            ParentPage.Owner.Pages.Remove(ParentPage);
        }

        private void SourceVmOnAddressTypeChanged(object sender, AddressTypeChangeEventArgs e)
        {
            // The new type name becomes the page title; when the parent is a RadPageView its
            // header text is set too, which requires its ViewElement to be a navigation view
            // element or the cast throws.
            ParentPage.Text = e.AddressTypeName;
            if (ParentPage.Parent is RadPageView pageView)
                ((RadPageViewNavigationViewElement)pageView.ViewElement).HeaderElement.Text = e.AddressTypeName;
        }

        private void SourceVmOnOnAddressDirtyChanged(object sender, bool e) => OnAddressIsDirtyChanged?.Invoke(sender, e);

        // helpers
        private void SetTranslations()
        {
            // Replaces the designer texts "Postal Code" and "State/Province" with translated
            // labels.
            lblZip.Text = TranslationService.GetTranslation(TranslationKeyword.Zip, true);
            lblState.Text = TranslationService.GetTranslation(TranslationKeyword.State, true);
        }
    }
}
