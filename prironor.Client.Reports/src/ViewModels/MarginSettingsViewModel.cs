/*
 * Lets the user edit a report's margin settings and ask for a margin reset, passing the result
 * back through the view data object the view model was built with. OnInitialize deep-clones the
 * settings as a snapshot. CancelChanges copies that snapshot back and clears the reset flag.
 * SaveChanges only hands the reset choice back. CancelChanges depends on OnInitialize having run
 * first, since the snapshot is taken there.
 */
using AgileObjects.AgileMapper.Extensions;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Reports.ViewModels
{
    public class MarginSettingsViewModel : MtViewModelBase
    {
        private readonly ViewDataMarginSettingsDto _viewData;
        private ReportMarginsDto _origSettingsData;
        private bool _isResetRequest;

        public MarginSettingsViewModel(Shared.DTOs.General.VmServicePkg svcPkg, ViewDataMarginSettingsDto viewData):
            base(svcPkg)
        {
            _viewData = viewData;
            SettingsData = viewData.Value;

            // Built once in the constructor from UnitName, so a UnitName of "in" gives "Margins
            // (in)"; later unit changes do not update it.
            GroupBoxLabel = $"Margins ({SettingsData.UnitName})";
        }

        public ReportMarginsDto SettingsData { get; set; }

        public string GroupBoxLabel { get; set; }

        public bool IsResetRequest
        {
            get => _isResetRequest;
            // Marks the settings dirty so that toggling reset counts as a change even when no
            // margin value changed.
            set { SetValue(ref _isResetRequest, value); SettingsData.SetDirty(); }
        }

        protected override IResult OnInitialize(object[] args)
        {
            // A deep clone, so later edits to SettingsData cannot alter the snapshot.
            _origSettingsData = AgileObjects.AgileMapper.Mapper.DeepClone(SettingsData);

            return new Ok();
        }

        public bool SaveChanges()
        {
            _viewData.IsReset = IsResetRequest;
            return true;
        }

        public void CancelChanges()
        {
            // Writes the snapshot's values over the existing SettingsData instance instead of
            // replacing the reference, so anything holding that instance sees the restored values.
            _origSettingsData.Map().Over(SettingsData);
            _viewData.IsReset = false;
        }
    }
}
