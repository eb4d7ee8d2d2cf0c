using System;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Client.Common.ViewModels.AdvCriteriaRow
{
    /// <summary>
    /// Base of the data entry view models of one advanced criteria row. Each kind of entry sets
    /// DataValue (the value saved with the criteria) and DisplayValue (the text shown for it); a
    /// change of either is raised to the row's user control.
    /// </summary>
    public abstract class AdvCriteriaBaseDataEntryViewModel : MtViewModelBase, IAdvancedCriteriaViewModelBase
    {
        private string _dataValue;
        private string _displayValue;

        protected AdvCriteriaBaseDataEntryViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        public event EventHandler<CriteriaDataValueChangedEventArgs> OnDataValueChanged;
        public event EventHandler<CriteriaDisplayValueChangedEventArgs> OnDisplayValueChanged;

        public string DataValue
        {
            get => _dataValue;
            set
            {
                if (SetValue(ref _dataValue, value))
                {
                    OnDataValueChanged?.Invoke(this, new CriteriaDataValueChangedEventArgs(value, FlagDataValueChangeAsOperatorRestriction()));
                }
            }
        }

        public string DisplayValue
        {
            get => _displayValue;
            set
            {
                if (SetValue(ref _displayValue, value))
                {
                    OnDisplayValueChanged?.Invoke(this, new CriteriaDisplayValueChangedEventArgs(value));
                }
            }
        }

        /// <summary>
        /// Clears the entered value and its data and display values.
        /// </summary>
        public abstract void Clear();

        /// <summary>
        /// Fills the entry from a saved criteria row so it can be edited.
        /// </summary>
        public abstract void ReloadValuesForEdit(QueryCriteriaDto criteria);

        /// <summary>
        /// True when the new data value allows only the equal / not equal operators (for example a
        /// relative date that stands for a range).
        /// </summary>
        protected virtual bool FlagDataValueChangeAsOperatorRestriction()
        {
            return false;
        }
    }
}
