/*
 * Hosts the page-margin editor: four numeric boxes for left, right, top and bottom margins, plus a
 * toggle asking for a reset on save. InitializeStart receives the view data and the Save/Close
 * button bar and builds the view model. InitializeDataBindings then ties the controls to that view
 * model, so it depends on InitializeStart having set SourceVm first. Saving and cancelling are
 * handed to the view model.
 */
using System.Windows.Forms;
using prironor.Client.Reports.ViewModels;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;

namespace prironor.Client.Reports.UserControls
{
    public partial class MarginSettingsUserControl : MtUserControlBase
    {
        #region Fields

        /// <summary>
        /// Taken from args[0] and passed to the view model's constructor.
        /// </summary>
        private ViewDataMarginSettingsDto _viewData;
        /// <summary>
        /// Taken from args[1]; only its SaveButton is used, for the binding on IsDirty.
        /// </summary>
        private SaveCloseUserControl _buttonBar;

        #endregion

        #region Constructors

        public MarginSettingsUserControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Null until InitializeStart succeeds, and every later method dereferences it.
        /// </summary>
        private MarginSettingsViewModel SourceVm { get; set; }

        #endregion

        #region Methods

        protected override IResult InitializeStart(object[] args)
        {
            // The expected types are in argument order, and the casts below rely on this: the DTO
            // at index 0, the button bar at index 1.
            if (!CheckArgs(args, new[] {typeof(ViewDataMarginSettingsDto), typeof(SaveCloseUserControl)}))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _viewData = (ViewDataMarginSettingsDto) args[0];
            _buttonBar = (SaveCloseUserControl) args[1];
            SourceVm = new MarginSettingsViewModel(VmSvcPkg, _viewData);
            // A failure from the view model is returned unchanged, so the caller sees its error
            // rather than a generic one.
            var initializeResult = SourceVm.Initialize(this);
            if (initializeResult.IsError)
            {
                return initializeResult;
            }

            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            // OnPropertyChanged pushes each edit in a box straight into SettingsData, rather than
            // waiting until focus leaves the box.
            BindingService.Set(emLeft, nameof(emLeft.Text), SourceVm.SettingsData, () => SourceVm.SettingsData.MarginLeft, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(emRight, nameof(emRight.Text), SourceVm.SettingsData, () => SourceVm.SettingsData.MarginRight, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(emTop, nameof(emTop.Text), SourceVm.SettingsData, () => SourceVm.SettingsData.MarginTop, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(emBottom, nameof(emBottom.Text), SourceVm.SettingsData, () => SourceVm.SettingsData.MarginBottom, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(gbMargins, nameof(gbMargins.Text), SourceVm, () => SourceVm.GroupBoxLabel, DataSourceUpdateMode.OnPropertyChanged, true);

            // The toggle writes IsResetRequest, and the four one-way bindings below read it back.
            // A YES sets it true and disables all four margin boxes.
            BindingService.Set(tgResetAll, nameof(tgResetAll.Value), SourceVm, () => SourceVm.IsResetRequest, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.SetOneWay(emLeft, nameof(emLeft.Disabled), SourceVm, () => SourceVm.IsResetRequest);
            BindingService.SetOneWay(emRight, nameof(emRight.Disabled), SourceVm, () => SourceVm.IsResetRequest);
            BindingService.SetOneWay(emTop, nameof(emTop.Disabled), SourceVm, () => SourceVm.IsResetRequest);
            BindingService.SetOneWay(emBottom, nameof(emBottom.Disabled), SourceVm, () => SourceVm.IsResetRequest);

            // Save is enabled only while SettingsData reports unsaved changes.
            BindingService.SetOneWay(_buttonBar.SaveButton, nameof(_buttonBar.SaveButton.Enabled), SourceVm.SettingsData, () => SourceVm.SettingsData.IsDirty);

            return new Ok();
        }

        public override bool SaveChanges()
        {
            // If any child control fails validation, the method returns false and the view model
            // is never asked to save.
            if (!ValidateChildren())
            {
                return false;
            }

            return SourceVm.SaveChanges();
        }

        public override void CancelChanges()
        {
            SourceVm.CancelChanges();
        }

        #endregion
    }
}
