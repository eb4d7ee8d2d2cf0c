/*
 * Holds free-text criterion input and mirrors the entered text unchanged into both DataValue and
 * DisplayValue.
 */
using prironor.Client.Common.ViewModels.AdvCriteriaRow;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.AdvCriteria
{
    public class AdvCriteriaTextViewModel : AdvCriteriaBaseDataEntryViewModel
    {
        private string _text;

        public AdvCriteriaTextViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        public string Text
        {
            get => _text;
            set
            {
                // Both values track the text, so null text clears them.
                SetValue(ref _text, value);
                DataValue = value;
                DisplayValue = value;
            }
        }

        protected override IResult OnInitialize(object[] args)
        {
            Text = null;
            return new Ok();
        }

        /// <summary>
        /// Clears the entered text and its values.
        /// </summary>
        public override void Clear()
        {
            Text = null;
        }

        public override void ReloadValuesForEdit(QueryCriteriaDto criteria)
        {
            if (criteria is null) return;

            // The stored DataValue is restored as the text, null included, and refills both
            // values.
            Text = criteria.DataValue;
        }
    }
}
