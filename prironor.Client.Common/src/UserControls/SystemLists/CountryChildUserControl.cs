/*
 * Builds the edit panel for one country record. `InitializeStart` takes a save/close button
 * control as its single argument, creates the child view model and subscribes to its
 * record-changed and edit-mode events. Each time the record to edit changes, the handler drops the
 * existing bindings on the save button and the four inputs and, if there is a record, rebinds them
 * to it. Validation requires a name and an abbreviation, and the whole panel is enabled only while
 * the view model is in edit mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.UI;

using prironor.Mef;

using prironor.Enum;
using prironor.Resources;
using prironor.Shared;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using prironor.Shared.Services;

using prironor.Client.Common.ViewModels.SystemLists;

namespace prironor.Client.Common.UserControls.SystemLists
{
    [Export()]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class CountryChildUserControl : MtListMaintChildUserControl
    {
        /// <summary>
        /// Taken from `args[0]` in `InitializeStart`; both event handlers use it, so they must not
        /// run before that assignment.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        public CountryChildUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private CountryChildViewModel SourceVm { get; set; }

        /// <summary>
        /// Bindings are removed first so the controls stop tracking the previous record. When
        /// `RecordToEdit` is null they are left unbound.
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(tbName);
            BindingService.Remove(tgIsDefault);
            BindingService.Remove(ddAddressFormat);
            BindingService.Remove(tbAbbreviation);
            if (SourceVm.RecordToEdit != null)
            {
                BindingService.Set<String>(tbName, nameof(tbName.Text), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.CountryName, DataSourceUpdateMode.OnPropertyChanged);
                BindingService.Set<String>(tbAbbreviation, nameof(tbAbbreviation.Text), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.CountryAbbr, DataSourceUpdateMode.OnPropertyChanged);
                // The display member is set before the list is bound, so the combo shows each
                // format's display value rather than the object itself.
                ddAddressFormat.DisplayMember = nameof(AddressFormatDto.DisplayValueProperty);
                // The format list and its selection are bound to the view model rather than to the
                // record. The list is bound before the selection so the selected value has items
                // to match.
                BindingService.Set<BindingList<AddressFormatDto>>(ddAddressFormat, nameof(ddAddressFormat.DataSource), SourceVm, () => SourceVm.AddressFormats, DataSourceUpdateMode.OnPropertyChanged);
                BindingService.Set<AddressFormatDto>(ddAddressFormat, nameof(ddAddressFormat.SelectedValue), SourceVm, () => SourceVm.SelectedAddressFormat, DataSourceUpdateMode.OnPropertyChanged);
                BindingService.Set<Boolean>(tgIsDefault, nameof(tgIsDefault.Value), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDefault, DataSourceUpdateMode.OnPropertyChanged);
                // One-way binding: Save is enabled only while the record reports `IsDirty`, so an
                // unchanged record cannot be saved.
                BindingService.SetOneWay<Boolean>(_saveCloseButtons.SaveButton, nameof(_saveCloseButtons.SaveButton.Enabled), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            }
        }

        #region Initialization

        protected override IResult InitializeStart(Object[] args)
        {
            // Any argument list that `CheckArgs` rejects ends initialization with an
            // invalid-argument error before the view model is created.
            if (!CheckArgs(args, typeof(ISaveCloseButtonControl)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }
            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            SourceVm = new CountryChildViewModel(VmSvcPkg);
            IResult result = SourceVm.Initialize(this);

            if (result.IsError)
            {
                return result;
            }

            // The handler is attached only after a successful `Initialize`, since it reads
            // `SourceVm` and `_saveCloseButtons`.
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            SetupButtons();
            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            // The whole control's `Enabled` follows `IsEditMode` one way, so no input can be
            // edited outside edit mode.
            BindingService.SetOneWay<Boolean>(this, nameof(this.Enabled), SourceVm, () => SourceVm.IsEditMode);
            return new Ok();
        }

        /// <summary>
        /// Both tests use `String.IsNullOrEmpty`, so an empty box fails but a single space passes.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // Name
            ValidationRule rule = new ValidationRule()
            {
                TargetControl = tbName,
                ErrorMessage = $"Please enter a value.",
                ValidationTest = () =>
                {
                    if (String.IsNullOrEmpty(tbName.Text))
                    {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(rule);
            // Abbreviation
            rule = new ValidationRule()
            {
                TargetControl = tbAbbreviation,
                ErrorMessage = $"Please enter a value.",
                ValidationTest = () =>
                {
                    if (String.IsNullOrEmpty(tbAbbreviation.Text))
                    {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(rule);
            return new Ok();
        }

        /// <summary>
        /// Returns the concrete view model as the base interface. It is null if `InitializeStart`
        /// has not run or failed before assignment.
        /// </summary>
        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        private void SetupButtons()
        {
            // The cancel button's text is switched whenever the child record enters or leaves edit
            // mode.
            SourceVm.OnChildRecordEditModeChanged += (object sender, Shared.Interfaces.Args.ListMaintEditModeChangedEventArgs args) =>
            {
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };
        }

        #endregion
    }
}
