using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.Exceptions;
using System;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Interface for Integrated and Workstation Version support email transmissions
    /// </summary>
    public interface ISupportEmailService : IDisposable
    {
        /// <summary>
        /// Send a an integrated/workstation version database error support email
        /// </summary>
        IResult SendSupportEmail(DatabaseErrorDto dbErrorDto);

        /// <summary>
        /// Send the system info file to support via email
        /// </summary>
        IResult SendSystemInfoFile(string fromEmailAddress, string userComments);

        /// <summary>
        /// Send the database info file to support via email
        /// </summary>
        IResult SendDatabaseInfoFile(string fromEmailAddress, string userComments);

        /// <summary>
        /// Get the zip file and return the path
        /// </summary>
        IResult GetSystemInfoZipFile(string filePath);

        /// <summary>
        /// Send a password reset email
        /// </summary>
        IResult SendPasswordResetEmail(ForgotPwdDto dto);
    }
}
