/*
 * Loads and edits the signature of the email profile passed as the first initialize argument. It
 * keeps a deep copy so edits can be undone, and saves the signature under a profile id supplied by
 * the caller.
 */
using AgileObjects.AgileMapper;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;

namespace prironor.Client.Common.ViewModels.Email
{
    public class EmailProfileSignatureViewModel : MtViewModelBase
    {
        private EmailSignatureDto _origEmailSignatureDto;
        private EmailProfileDto _profileDto;

        public EmailProfileSignatureViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        public EmailSignatureDto EmailSignatureDto { get; private set; }

        protected override IResult OnInitialize(object[] args)
        {
            if (!CheckArgs(args, typeof(EmailProfileDto)))
            {
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }

            _profileDto = (EmailProfileDto)args[0];
            // With no profile there is nothing to load, so an empty signature is used and no
            // snapshot is taken.
            if (_profileDto is null)
            {
                this.EmailSignatureDto = new EmailSignatureDto();
                return new Ok();
            }

            int newProfileId = _profileDto.EmailProfileId;

            try
            {
                this.EmailSignatureDto = this.DataSvc.Get<EmailSignatureDto>(newProfileId);
                _origEmailSignatureDto = Mapper.DeepClone(this.EmailSignatureDto);
            }
            catch (Exception ex)
            {
                return new DbError("Unable to retrieve signature data.", ex);
            }

            return new Ok();
        }

        public bool SaveChanges(int emailProfileId) 
        {
            // The id is set just before the update, so the signature is stored under the profile
            // id the caller passes, which may differ from the one it was loaded with.
            this.EmailSignatureDto.EmailProfileId = emailProfileId;

            var result = this.DataSvc.Update(this.EmailSignatureDto);
            if (result.IsError)
            {
                this.ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            return true;
        }

        public void CancelChanges()
        {
            // Copies the snapshot over the current signature in place, so bound controls keep the
            // same object.
            Mapper.Map(_origEmailSignatureDto).Over(this.EmailSignatureDto);
        }
    }
}
