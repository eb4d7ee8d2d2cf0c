using System;
using System.Linq;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.DataAccess.DataCommands
{
    /// <summary>
    /// Adds, replaces or removes one database profile in the profile list of the config file. The
    /// profile is matched by name; a profile with IsDeleted set is removed, any other replaces the
    /// profile of the same name or is added.
    /// </summary>
    public class UpdateDatabaseProfileCommand : DataCommandBase
    {
        private readonly DatabaseProfileDto _profile;

        public UpdateDatabaseProfileCommand(DatabaseProfileDto profile)
        {
            _profile = profile;
        }

        public override IResult Execute()
        {
            try
            {
                var loginDto = DataSvc.Get<LoginDto>();

                var existing = loginDto.DatabaseProfiles.FirstOrDefault(p => p.ProfileName == _profile.ProfileName);
                if (existing != null)
                {
                    loginDto.DatabaseProfiles.Remove(existing);
                }

                if (!_profile.IsDeleted)
                {
                    // The config is written from the secure form of the server password.
                    if (_profile.SecureServerPwd == null && !string.IsNullOrEmpty(_profile.ServerPwd))
                    {
                        _profile.SecureServerPwd = SecureStringService.ConvertToSecureString(_profile.ServerPwd);
                    }

                    if (string.IsNullOrEmpty(_profile.Created))
                    {
                        _profile.Created = existing?.Created ?? DateTime.Now.ToShortDateString();
                    }

                    loginDto.DatabaseProfiles.Add(_profile);
                }

                return DataSvc.Update(loginDto);
            }
            catch (Exception ex)
            {
                return new AppError("Unable to update the database profile list.", ex);
            }
        }
    }
}
