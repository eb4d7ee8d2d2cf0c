using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Write a Sent Mail record to the database for the passed email container.
    /// </summary>
    public interface ISentMailWriterService
    {
        /// <summary>
        /// Create and write a new Sent Mail record to the database with the provided text data
        /// </summary>
        IResult WriteSentMail(IEmailContainer emailContainer, string messageText, string subject, int priorityId, int profileId);
    }
}
