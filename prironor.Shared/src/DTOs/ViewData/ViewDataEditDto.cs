/*
 * Carries the record being edited together with a bindable list of records, plus an optional map
 * of reference data keyed by ReferenceDataType. The constructor does not set ReferenceData, so it
 * stays null until it is assigned.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using System.Collections.Generic;
    using System.ComponentModel;

    using Enum;

    using Interfaces.Dtos;

    public class ViewDataEditDto<T> : ViewDataDto where T : IDto
    {
        #region Construction
        public ViewDataEditDto(T recordToEdit, BindingList<T> recordList)
        {
            RecordToEdit = recordToEdit;
            RecordList = recordList;
        }
        #endregion Construction

        #region Properties

        public T RecordToEdit { get; }
        public BindingList<T> RecordList { get; }
        public Dictionary<ReferenceDataType, IDto> ReferenceData { get; set; }
        #endregion Properties
    }
}
