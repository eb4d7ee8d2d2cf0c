/*
 * Collects address and home phone values in one form and hands them to a view model built from a
 * workspace list and a bulk update helper. InitializeStart checks and unpacks the arguments,
 * creates SourceVm and initializes it. InitializeDataBindings then binds each dropdown to a view
 * model list and selection, and each text box and "Clear" toggle to the view model's SettingsDto.
 * Turning a clear toggle on disables its matching input. InitializeValidation and SaveChanges also
 * read SourceVm, so InitializeStart must succeed before they run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Common;
using prironor.Client.Members.ViewModels;
using prironor.Shared.Base;
using prironor.Shared.Services;
using prironor.Enum;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using Telerik.WinControls.UI;


namespace prironor.Client.Members.UserControls
{
    [Export]
    public partial class ListBulkUpdAddressUserControl : MtUserControlBase
    {
        #region Constructors

        public ListBulkUpdAddressUserControl()
        {
            this.InitializeComponent();

            this.SetTransparentBackground();
        }

        #endregion

        #region Properties, Indexers

        /// <summary>
        /// Set only in InitializeStart and null until then. The bindings, the validation test and
        /// SaveChanges all dereference it.
        /// </summary>
        private ListBulkUpdAddressViewModel SourceVm { get; set; }

        #endregion

        #region Initialization Methods

        protected override IResult InitializeStart(object[] args)
        {
            // The arguments must match these two types, in this order. On a mismatch an error
            // result is returned, and SourceVm, the translations and Text are left unset.
            if (!this.CheckArgs(args, typeof(ViewDataTDto<List<WorkspaceListDto>>), typeof(IBulkUpdateHelper)))
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");

            // The indexes follow the order of the types passed to CheckArgs: view data first,
            // helper second.
            var workspaceList = (ViewDataTDto<List<WorkspaceListDto>>)args[0];
            var bulkUpdateHelper = (IBulkUpdateHelper)args[1];
            // The view model gets the inner list (workspaceList.Value), not the view data wrapper.
            this.SourceVm =
                new ListBulkUpdAddressViewModel(this.VmSvcPkg, workspaceList.Value, bulkUpdateHelper); // View model

            // An initialization error is passed straight back to the caller, so SetTranslations
            // and the Text assignment are skipped.
            var result = this.SourceVm.Initialize(this);
            if (result.IsError)
                return result;

            // Replaces the designer texts of the State and ZIP labels only; the other labels keep
            // their designer text.
            this.SetTranslations();

            this.Text = "Address Data";

            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            // Address Type Dropdown
            BindingService.Set(
                this.ddAddressType,
                nameof(this.ddAddressType.DataSource),
                this.SourceVm,
                () => this.SourceVm.AddressTypeList);
            // Each dropdown follows the same sequence: bind DataSource to a view model list, name
            // the item property to display, then bind SelectedValue to a view model selection.
            this.ddAddressType.DisplayMember = "DisplayValueProperty";
            BindingService.Set(
                this.ddAddressType,
                nameof(this.ddAddressType.SelectedValue),
                this.SourceVm,
                () => this.SourceVm.SelectedAddressType);

            // Address
            BindingService.Set(
                this.tbAddress,
                nameof(this.tbAddress.Text),
                this.SourceVm.SettingsDto,
                () => this.SourceVm.SettingsDto.Address);
            // The toggle is bound both ways to the flag in SettingsDto, so flipping it updates the
            // settings the view model holds.
            BindingService.Set(
                this.tgClearAddress,
                nameof(this.tgClearAddress.Value),
                this.SourceVm.SettingsDto,
                () => this.SourceVm.SettingsDto.IsClearAddress);
            // One-way binding: IsClearAddress drives the text box's Disabled state, and the
            // control never writes it back. With IsClearAddress true the box cannot be edited.
            BindingService.SetOneWay(
                this.tbAddress,
                nameof(this.tbAddress.Disabled),
                this.SourceVm.SettingsDto,
                () => this.SourceVm.SettingsDto.IsClearAddress);

            // City
            BindingService.Set(
                this.ddCity,
                nameof(this.ddCity.DataSource),
                this.SourceVm,
                () => this.SourceVm.CityList);
            this.ddCity.DisplayMember = "DisplayValueProperty";
            BindingService.Set(
                this.ddCity,
                nameof(this.ddCity.SelectedValue),
                this.SourceVm,
                () => this.SourceVm.SelectedCity);
            // City, County and State follow the address pattern: the toggle writes an IsClear
            // flag, and that flag disables the dropdown through a one-way binding.
            BindingService.Set(
                this.tgClearCity,
                nameof(this.tgClearCity.Value),
                this.SourceVm.SettingsDto,
                () => this.SourceVm.SettingsDto.IsClearCity);
            BindingService.SetOneWay(
                this.ddCity,
                nameof(this.ddCity.Disabled),
                this.SourceVm.SettingsDto,
                () => this.SourceVm.SettingsDto.IsClearCity);

            // County
            BindingService.Set(
                this.ddCounty,
                nameof(this.ddCounty.DataSource),
                this.SourceVm,
                () => this.SourceVm.CountyList);
            this.ddCounty.DisplayMember = "DisplayValueProperty";
            BindingService.Set(
                this.ddCounty,
                nameof(this.ddCounty.SelectedValue),
                this.SourceVm,
                () => this.SourceVm.SelectedCounty);
            BindingService.Set(
                this.tgClearCounty,
                nameof(this.tgClearCounty.Value),
                this.SourceVm.SettingsDto,
                () => this.SourceVm.SettingsDto.IsClearCounty);
            BindingService.SetOneWay(
                this.ddCounty,
                nameof(this.ddCounty.Disabled),
                this.SourceVm.SettingsDto,
                () => this.SourceVm.SettingsDto.IsClearCounty);

            // State
            this.ddState.SetDropdownWidthPercentage(percentage: 300);
            this.ddState.SetUseDropdownValue();
            // The State dropdown is configured with a widened drop-down and SetUseDropdownValue
            // before its data source is bound.
            BindingService.Set(
                this.ddState,
                nameof(this.ddState.DataSource),
                this.SourceVm,
                () => this.SourceVm.StateList);
            this.ddState.DisplayMember = "DisplayValueProperty";
            BindingService.Set(
                this.ddState,
                nameof(this.ddState.SelectedValue),
                this.SourceVm,
                () => this.SourceVm.SelectedState);
            BindingService.Set(
                this.tgClearState,
                nameof(this.tgClearState.Value),
                this.SourceVm.SettingsDto,
                () => this.SourceVm.SettingsDto.IsClearState);
            BindingService.SetOneWay(
                this.ddState,
                nameof(this.ddState.Disabled),
                this.SourceVm.SettingsDto,
                () => this.SourceVm.SettingsDto.IsClearState);

            // Zip
            BindingService.Set(
                this.tbZip,
                nameof(this.tbZip.Text),
                this.SourceVm.SettingsDto,
                () => this.SourceVm.SettingsDto.Zip);
            // ZIP pairs a text box with a clear toggle, like Address.
            BindingService.Set(
                this.tgClearZip,
                nameof(this.tgClearZip.Value),
                this.SourceVm.SettingsDto,
                () => this.SourceVm.SettingsDto.IsClearZip);
            BindingService.SetOneWay(
                this.tbZip,
                nameof(this.tbZip.Disabled),
                this.SourceVm.SettingsDto,
                () => this.SourceVm.SettingsDto.IsClearZip);

            // Country
            BindingService.Set(
                this.ddCountry,
                nameof(this.ddCountry.DataSource),
                this.SourceVm,
                () => this.SourceVm.CountryList);
            this.ddCountry.DisplayMember = "DisplayValueProperty";
            // Country has no clear toggle; only its list and selected value are bound.
            BindingService.Set(
                this.ddCountry,
                nameof(this.ddCountry.SelectedValue),
                this.SourceVm,
                () => this.SourceVm.SelectedCountry);

            // Home Phone
            BindingService.Set(
                this.tbHomePhone,
                nameof(this.tbHomePhone.Text),
                this.SourceVm.SettingsDto,
                () => this.SourceVm.SettingsDto.HomePhone);
            BindingService.Set(
                this.tgClearHomePhone,
                nameof(this.tgClearHomePhone.Value),
                this.SourceVm.SettingsDto,
                () => this.SourceVm.SettingsDto.IsClearHomePhone);
            // Unlike the other Disabled bindings, this one uses Set rather than SetOneWay.
            BindingService.Set(
                this.tbHomePhone,
                nameof(this.tbHomePhone.Disabled),
                this.SourceVm.SettingsDto,
                () => this.SourceVm.SettingsDto.IsClearHomePhone);

            // Home Phone Type
            BindingService.Set(
                this.ddHomePhoneType,
                nameof(this.ddHomePhoneType.DataSource),
                this.SourceVm,
                () => this.SourceVm.HomePhoneTypeList);
            this.ddHomePhoneType.DisplayMember = "DisplayValueProperty";
            // The home phone type selection has no clear toggle, and no binding disables it when
            // IsClearHomePhone is on.
            BindingService.Set(
                this.ddHomePhoneType,
                nameof(this.ddHomePhoneType.SelectedValue),
                this.SourceVm,
                () => this.SourceVm.SelectedHomePhoneType);

            return new Ok();
        }

        /// <summary>
        /// Adds one rule: an address type must be selected. All other fields may stay empty.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            ValidationRule rule = new ValidationRule
            {
                TargetControl = this.ddAddressType,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                    {
                        // A null selection means no item in the address type dropdown is chosen,
                        // so the rule fails and shows the error message on that dropdown.
                        if (this.SourceVm.SelectedAddressType == null)
                            return false;

                        return true;
                    }
            };
            rules.Add(rule);

            return new Ok();
        }

        #endregion

        #region Interface Implementations and Overrides

        public override Boolean SaveChanges()
        {
            // When ValidateChildren reports failure, false is returned and the view model is not
            // asked to save.
            if (!this.ValidateChildren())
                return false;

            // The result of saving comes entirely from the view model.
            return this.SourceVm.SaveChanges();
        }

        #endregion

        #region Privates and Helpers Methods

        /// <summary>
        /// Reads the State and ZIP label texts from TranslationService by keyword.
        /// </summary>
        private void SetTranslations()
        {
            this.lblState.Text = TranslationService.GetTranslation(TranslationKeyword.State);
            this.lblZip.Text = TranslationService.GetTranslation(TranslationKeyword.Zip);
        }

        #endregion
    }
}
