/*
 * Edits the update-check preferences: a day-count spinner capped at 365 by the designer, and
 * YES/NO switches for including minor builds and for automatic install, all bound to properties of
 * the view model itself. A Check Now button asks the view model to check immediately.
 * InitializeStart checks the PreferenceDto argument and builds SourceVm, which every later member
 * relies on, so it must run before binding, saving or cancelling.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Preferences;
using prironor.Enum;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.UserControls.Preferences
{
    [Export, PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class PreferenceUpdateCheckUserControl : MtUserControlBase
    {
        /// <summary>
        /// Null until InitializeStart creates it.
        /// </summary>
        private PreferenceUpdateCheckViewModel SourceVm { get; set; }

        public PreferenceUpdateCheckUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private PreferenceDto _currentPrefSettings;

        /// <summary>
        /// The first argument must be a PreferenceDto; otherwise an invalid-argument error is
        /// returned. Errors from the view model's Initialize are passed back unchanged.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            if (CheckArgs(args, typeof(PreferenceDto)) == false)
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            _currentPrefSettings = (PreferenceDto)args[0];

            SourceVm = new PreferenceUpdateCheckViewModel(VmSvcPkg, _currentPrefSettings);
            var initResult = SourceVm.Initialize(this);
            if (initResult.IsError) return initResult;

            // Only the spinner and Check Now are disabled here; the two switches keep whatever
            // enabled state the designer gave them.
            if (_currentPrefSettings.IsSecurityCheckPassed == false)
            {
                scDays.Enabled = false;
                btnCheckNow.Enabled = false;
            }

            SetupButtons();
            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            // Clears any earlier binding on the spinner and the switches so a second initialization
            // does not stack a duplicate binding.
            BindingService.Remove(scDays);
            BindingService.Remove(tgIncludeMinorBuilds);
            BindingService.Remove(tgAutoUpdate);
            // The source object here is SourceVm, not a DTO, so DaysValue, MinorBuildsValue and
            // AutoUpdateValue live on the view model, and each change is written to it
            // immediately.
            BindingService.Set(scDays, "Value", SourceVm, () => SourceVm.DaysValue,
                DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(tgIncludeMinorBuilds, "Value", SourceVm, () => SourceVm.MinorBuildsValue,
                DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(tgAutoUpdate, "Value", SourceVm, () => SourceVm.AutoUpdateValue,
                DataSourceUpdateMode.OnPropertyChanged, true);
            
            return new Ok();
        }

        public override bool SaveChanges()
        {
            // Validation runs before saving, so a spinner value rejected by validation never
            // reaches the view model.
            if (ValidateChildren() == false) return false;
            return SourceVm.SaveChanges();
        }

        public override void CancelChanges()
        {
            SourceVm.CancelChanges();
        }

        protected override IDto GetDebugPropertyDto()
        {
            // Only the days preference is exposed for debugging, even though three values are
            // edited.
            return SourceVm.DaysUserPreference;
        }

        private void SetupButtons()
        {
            // CheckNow is called through the view model. The designer turns CausesValidation off
            // on this button, so clicking it does not first validate the spinner.
            btnCheckNow.ClickSecure += (b, e) => { SourceVm.CheckNow(); };

            // Each "\n" splits its tooltip into two lines.
            tgAutoUpdate.ToolTipText = "Controls whether updates are installed automatically when the database is compatible.\nSee Help for complete details.";
            tgIncludeMinorBuilds.ToolTipText = "Controls whether minor (limited scope bug fix) builds are included.\ni.e., n.n.n.3 to n.n.n.4 is a minor build";
        }
    }

}
