/*
 * Holds a date-range input DTO for a dialog and exposes whether saving is allowed by reading the
 * DTO's dirty flag directly. Initialization marks the DTO clean and then fills its new start and
 * end values from its defaults.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels
{
    public class InputDateRangeViewModel : MtViewModelBase
    {
        /// <summary>
        /// Public field holding the same DTO instance the caller passed in; no change notification
        /// is raised when it or IsSaveAllowed changes.
        /// </summary>
        public InputDateRangeDto InputDto;

        public InputDateRangeViewModel(VmServicePkg svcPkg, InputDateRangeDto inputDto) : base(svcPkg)
        {
            this.InputDto = inputDto; 
        }

        public bool IsSaveAllowed => InputDto.IsDirty;

        
        protected override IResult OnInitialize(object[] args)
        {
            InputDto.SetClean();
            InputDto.NewStartValue = InputDto.DefaultStartValue;
            InputDto.NewEndValue = InputDto.DefaultEndValue;
            return new Ok();
        }

        public bool SaveChanges()
        {
            return true;
        }
    }
}
