using System;
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    /// <summary>
    /// Asks the license whether one more member may be added. The answer is returned as a bool;
    /// the license helper shows its own notice when the answer is no.
    /// </summary>
    public class GetAllowNewMemberCommand : DataCommandBase
    {
        private readonly ILicenseHelperService _licenseHelperSvc;

        public GetAllowNewMemberCommand(ILicenseHelperService licenseHelperSvc)
        {
            _licenseHelperSvc = licenseHelperSvc;
        }

        public override IResult Execute()
        {
            try
            {
                return new Ok(_licenseHelperSvc.AllowNewMember());
            }
            catch (Exception ex)
            {
                return new AppError("Unable to check whether a new member is allowed.", ex);
            }
        }
    }
}
