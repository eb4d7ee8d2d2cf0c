/*
 * Backs a single-string input dialog and mirrors every change of NewValue into the supplied DTO,
 * so the DTO's dirty flag decides whether saving is allowed. Initialization reads the default from
 * the DTO, marks the DTO clean, and then copies a non-empty default into NewValue, which also
 * writes it back to the DTO.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels
{
    public class InputStringViewModel : MtViewModelBase
    {
        private readonly InputStringDto _inputDto;
        
        private string _defaultValue;
        private string _newValue;

        public InputStringViewModel(VmServicePkg svcPkg, InputStringDto inputDto) : base(svcPkg)
        {
            this._inputDto = inputDto; 
        }

        public bool IsSaveAllowed => _inputDto.IsDirty;

        public string DefaultValue
        {
            get => _defaultValue;
            set => SetValue(ref _defaultValue, value);
        }

        public string NewValue
        {
            get => _newValue;
            set
            {
                // Only a real change (SetValue returning true) is pushed to the DTO and
                // re-announces IsSaveAllowed, so bindings re-query the dirty flag.
                if (SetValue(ref _newValue, value))
                {
                    _inputDto.NewValue = value;
                    RaisePropertyChanged(nameof(IsSaveAllowed));
                }
            }
        }
        
        protected override IResult OnInitialize(object[] args)
        {
            DefaultValue = _inputDto.DefaultValue;

            _inputDto.SetClean();

            // A null or empty default leaves NewValue as it was; for example, a null default keeps
            // NewValue null.
            if (!string.IsNullOrEmpty(DefaultValue))
            {
                NewValue = DefaultValue;
            }

            return new Ok();
        }

        public bool SaveChanges()
        {
            return true;
        }
    }
}
