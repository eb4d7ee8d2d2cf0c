/*
 * Edits one email recipient held in a shared view-data object. An existing recipient is edited in
 * place; otherwise a new empty one is created and stored back into the view data so the caller
 * sees it. A deep copy taken at start lets CancelChanges restore the original values.
 */
using AgileObjects.AgileMapper.Extensions;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.Email
{
    public class AddRecipientViewModel : MtViewModelBase
    {
        private readonly ViewDataTDto<EmailRecipientDto> _viewData;
        private EmailRecipientDto _recipient;
        private EmailRecipientDto _originalRecipient;

        public AddRecipientViewModel(VmServicePkg svcPkg, ViewDataTDto<EmailRecipientDto> viewData) : base(svcPkg)
        {
            _viewData = viewData;
        }

        public EmailRecipientDto Recipient
        {
            get => _recipient;
            set => SetValue(ref _recipient, value);
        }

        protected override IResult OnInitialize(object[] args)
        {
            _originalRecipient = _viewData.Value.DeepClone();

            if (_viewData.Value is not null)
            {
                this.Recipient = _viewData.Value;
                this.Title = "Recipient";
            }
            else
            {
                this.Recipient = new EmailRecipientDto();
                _viewData.Value = this.Recipient;
                this.Title = "Add Recipient";
            }

            return new Ok();
        }

        /// <summary>
        /// Sets IsError on the recipient itself when RegExHelpers.IsValidEmail rejects the address,
        /// so the bound row can show the error, and returns the same result to the caller.
        /// </summary>
        public bool ValidateAddress(string emailAddress)
        {
            bool isValid = RegExHelpers.IsValidEmail(emailAddress);
            Recipient.IsError = !isValid;
            return isValid;
        }

        public void CancelChanges()
        {
            // Copies the snapshot over the existing Recipient object instead of replacing it, so
            // the instance held by the view data and any bindings stays the same.
            _originalRecipient.Map().Over(this.Recipient);
        }
    }
}
