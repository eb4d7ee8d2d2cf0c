/*
 * Holds one message string, given at construction, for a dialog to bind to. Initialization does
 * nothing else and always returns Ok.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.Frame
{
    public class MessageOfTheDayViewModel : MtViewModelBase
    {
        private string _message;

        public MessageOfTheDayViewModel(VmServicePkg svcPkg, string messageToShow) : base(svcPkg)
        {
            Message = messageToShow;
        }

        public string Message
        {
            get => _message;
            set => SetValue(ref _message, value);
        }

        protected override IResult OnInitialize(object[] args)
        {
            return new Ok();
        }
    }
}
