/*
 * Holds one advanced query criterion as separate data and display strings, clearable or reloadable
 * from a QueryCriteriaDto, with a change event for each string.
 */
using System;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.Interfaces.Args;

namespace prironor.Shared.Interfaces.ViewModels
{
    public interface IAdvancedCriteriaViewModelBase : IMtViewModelBase
    {
        string DataValue { get; set; }
        string DisplayValue { get; set; }

        void Clear();
        void ReloadValuesForEdit(QueryCriteriaDto criteria);

        event EventHandler<CriteriaDataValueChangedEventArgs> OnDataValueChanged;
        event EventHandler<CriteriaDisplayValueChangedEventArgs> OnDisplayValueChanged;
    }
}
