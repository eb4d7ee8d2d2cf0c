using System.ComponentModel.Composition;
using System.Threading;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Services;

namespace prironor.Shared.Services
{
    /// <summary>
    /// Holds the cancellation source of the e-mail send in progress, so the send can be cancelled
    /// from anywhere (the queue window, application exit).
    /// </summary>
    [Export(typeof(ICancelTokenService))]
    public class CancelTokenService : MtServiceBase, ICancelTokenService
    {
        private readonly object _sourceLock = new object();
        private CancellationTokenSource _emailCancelTokenSource;

        public bool EmailCancelTokenSourceExists
        {
            get
            {
                lock (_sourceLock)
                {
                    return _emailCancelTokenSource != null;
                }
            }
        }

        /// <summary>
        /// Returns the current source; a new one replaces a source that has already been
        /// cancelled, so a new send does not start out cancelled.
        /// </summary>
        public CancellationTokenSource GetEmailCancellationTokenSource()
        {
            lock (_sourceLock)
            {
                if (_emailCancelTokenSource == null || _emailCancelTokenSource.IsCancellationRequested)
                {
                    _emailCancelTokenSource = new CancellationTokenSource();
                }

                return _emailCancelTokenSource;
            }
        }

        /// <summary>
        /// Cancels the send in progress, if any, and drops its source.
        /// </summary>
        public void CancelEmail()
        {
            lock (_sourceLock)
            {
                if (_emailCancelTokenSource == null)
                {
                    return;
                }

                Log.Info("Email sending cancelled.");
                _emailCancelTokenSource.Cancel();
                _emailCancelTokenSource = null;
            }
        }
    }
}
