/*
 * Holds a yes/no criterion for the advanced criteria editor. Each set of ToggleValue rewrites both
 * the stored and the shown value from the base class, and initialize, Clear and reload all go
 * through that one setter.
 */
using prironor.Client.Common.ViewModels.AdvCriteriaRow;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.AdvCriteria
{
    /// <summary>
    /// Yes/no criterion; the toggle is saved as "Y"/"N" and shown as "YES"/"NO".
    /// </summary>
    public class AdvCriteriaBooleanViewModel : AdvCriteriaBaseDataEntryViewModel
    {
        private bool _toggleValue;

        public AdvCriteriaBooleanViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        public bool ToggleValue
        {
            get => _toggleValue;
            set
            {
                // The lines below run on every set, so DataValue and DisplayValue are rewritten
                // even when the toggle keeps its value.
                SetValue(ref _toggleValue, value);
                DataValue = value ? "Y" : "N";
                DisplayValue = value ? "YES" : "NO";
            }
        }

        protected override IResult OnInitialize(object[] args)
        {
            // The toggle starts on, as the designer shows it.
            ToggleValue = true;
            return new Ok();
        }

        public override void Clear()
        {
            // Clear turns the toggle on rather than off, so a cleared criterion still holds "Y".
            ToggleValue = true;
        }

        public override void ReloadValuesForEdit(QueryCriteriaDto criteria)
        {
            if (criteria is null) return;

            // Only exactly "Y" reloads as on; null, "y" or "N" all give off. A null criteria
            // leaves the toggle as it is.
            ToggleValue = criteria.DataValue == "Y";
        }
    }
}
