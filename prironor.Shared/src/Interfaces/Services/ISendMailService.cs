using prironor.Shared.DTOs.Email;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Send and manage queued email messages using the built-in email engine
    /// </summary>
    public interface ISendMailService
    {
        /// <summary>
        /// Send the specified queued message from the queue table
        /// </summary>
        void SendQueuedMail(int queueId);

        /// <summary>
        /// Delete the specified queued message from the queue table
        /// </summary>
        bool DeleteQueue(EmailQueueViewDto queueDto);

        /// <summary>
        /// Create a test connection to test whether the email profile can connect to the mail server
        /// </summary>
        IResult TestServerConnection(EmailProfileDto profile);

        /// <summary>
        /// Returns true if the email server is configured to run in workstation mode.  Doesn't determine whether or not it is
        /// running though. 
        /// </summary>
        bool IsServiceSendingEmail();
    }
}
