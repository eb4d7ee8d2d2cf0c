using System;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    /// <summary>
    /// Marks a user as logged out, which frees the seat the user held.
    /// </summary>
    public class LogoutCommand : DataCommandBase
    {
        private readonly int _userId;

        public LogoutCommand(int userId)
        {
            _userId = userId;
        }

        public override IResult Execute()
        {
            try
            {
                var user = DataSvc.Get<UserSecDto>(_userId);

                // An id without a user row has no seat to free.
                if (user.UserSecId == _userId && user.IsLoggedIn)
                {
                    user.IsLoggedIn = false;
                    return DataSvc.Update(user);
                }
            }
            catch (Exception ex)
            {
                return new DbError("Unable to log out the user.", ex);
            }

            return new Ok();
        }
    }
}
