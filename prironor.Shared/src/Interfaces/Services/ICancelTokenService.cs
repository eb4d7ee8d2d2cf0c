/*
 * Holds a cancellation token source for email work, with an existence check, a getter and a cancel
 * call.
 */
using System.Threading;

namespace prironor.Shared.Interfaces.Services
{
    public interface ICancelTokenService
    {
        bool EmailCancelTokenSourceExists { get; }
        CancellationTokenSource GetEmailCancellationTokenSource();
        void CancelEmail();
    }
}
