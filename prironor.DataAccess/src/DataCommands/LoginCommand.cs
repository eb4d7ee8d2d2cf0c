using System;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    /// <summary>
    /// Logs a user in to the database of the given profile: the profile becomes the current
    /// connection, the user name and password are checked against user_sec, and the user is marked
    /// as logged in. The user id is returned on success; a wrong name or password gives LoginError.
    /// </summary>
    public class LoginCommand : DataCommandBase
    {
        private readonly DatabaseProfileDto _profile;
        private readonly Action<string> _statusCallback;

        public LoginCommand(DatabaseProfileDto profile, Action<string> statusCallback)
        {
            _profile = profile;
            _statusCallback = statusCallback;
        }

        public override IResult Execute()
        {
            try
            {
                _statusCallback?.Invoke("Connecting to " + _profile.ProfileName + "...");
                DataSvc.SetLoginCredentials(_profile);

                _statusCallback?.Invoke("Verifying user...");
                int? userId = DatabaseSvc.VerifyAppCredentials();
                if (!userId.HasValue)
                {
                    return new LoginError("Unable to login. The user name or password is not valid.");
                }

                // The user is marked as logged in, which takes one of the license's seats.
                var user = DataSvc.Get<UserSecDto>(userId.Value);
                user.IsLoggedIn = true;
                IResult marked = DataSvc.Update(user);
                if (marked.IsError)
                {
                    return marked;
                }

                _statusCallback?.Invoke("Login successful.");
                return new Ok(userId.Value);
            }
            catch (Exception ex)
            {
                return new LoginError(ex.Message, ex);
            }
        }
    }
}
