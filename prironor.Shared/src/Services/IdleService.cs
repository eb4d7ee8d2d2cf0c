/*
 * Restarts the application after a set time without keyboard or mouse-button input. Start hooks a
 * message filter and the Idle event and arms the shared ApplicationService.IdleTimer. The filter
 * stops the timer whenever a listed input message arrives, and the Idle handler starts it again
 * once the message queue empties, so the countdown begins anew after each input. When the timer
 * ticks, TimerDone stops it and sends ForceApplicationRestartMessage.
 */
using System.ComponentModel.Composition;
using System.Security.Permissions;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Mvvm.Messenging;

namespace prironor.Shared.Services
{
    [Export(typeof(IIdleService))]
    public class IdleService : MtServiceBase, IIdleService
    {
        #region IIdleService

        public void Start(int timeoutMinutes)
        {
            // Calling Stop first removes any earlier filter and handlers, so repeated Start calls
            // never attach TimerDone or the filter twice.
            Stop();

            Application.AddMessageFilter(_messageFilter);
            Application.Idle += Application_Idle;

            // The interval is the minute count times 60000; for example, 5 gives 300000.
            ApplicationService.IdleTimer.Interval = timeoutMinutes * _minuteMicroseconds;
            ApplicationService.IdleTimer.Tick += TimerDone;
            ApplicationService.IdleTimer.Start();

            Log.Info($"Automatic Logoff Enabled: Application will exit after {timeoutMinutes} minute{(timeoutMinutes == 1 ? "" : "s")} of inactivity.");
        }

        public void Stop()
        {
            Log.Debug("Automatic Logoff Disabled.");

            ApplicationService.IdleTimer.Stop();
            Application.RemoveMessageFilter(_messageFilter);
            Application.Idle -= Application_Idle;
            ApplicationService.IdleTimer.Tick -= TimerDone;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Starts the timer again after the filter has stopped it; a running timer is left alone.
        /// </summary>
        private void Application_Idle(object sender, System.EventArgs e)
        {
            if (!ApplicationService.IdleTimer.Enabled)
                ApplicationService.IdleTimer.Start();
        }

        private void TimerDone(object sender, System.EventArgs e)
        {
            ApplicationService.IdleTimer.Stop();
            Log.Info("Automatic Logoff: Restarting...");
            Messenger.Default.Send(new ForceApplicationRestartMessage());
        }
        #endregion

        #region Private Properties

        private readonly LeaveIdleMessageFilter _messageFilter = new LeaveIdleMessageFilter();
        /// <summary>
        /// Holds 60000 per minute and is used only to scale timeoutMinutes.
        /// </summary>
        private readonly int _minuteMicroseconds = 1000 * 60;
        #endregion
    }

    [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
    public class LeaveIdleMessageFilter : IMessageFilter
    {
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int WM_NCLBUTTONUP = 0xA2;
        private const int WM_NCRBUTTONDOWN = 0xA4;
        private const int WM_NCRBUTTONUP = 0xA5;
        private const int WM_NCMBUTTONDOWN = 0xA7;
        private const int WM_NCMBUTTONUP = 0xA8;
        private const int WM_NCXBUTTONDOWN = 0xAB;
        private const int WM_NCXBUTTONUP = 0xAC;

        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;

        private const int WM_MOUSEMOVE = 0x200;
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_LBUTTONUP = 0x202;
        private const int WM_RBUTTONDOWN = 0x204;
        private const int WM_RBUTTONUP = 0x205;
        private const int WM_MBUTTONDOWN = 0x207;
        private const int WM_MBUTTONUP = 0x208;
        private const int WM_XBUTTONDOWN = 0x20B;
        private const int WM_XBUTTONUP = 0x20C;

        /// <summary>
        /// Always returns false, so no message is consumed; the filter only watches input.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            // Mouse movement alone does not count as activity.
            if (m.Msg == WM_MOUSEMOVE)
            {
                return false;
            }

            // Skips the lookup while the timer is already stopped.
            if (!ApplicationService.IdleTimer.Enabled)
            {
                return false;
            }

            // BinarySearch returns a non-negative index only when the message is in the array.
            if (0 <= System.Array.BinarySearch(Messages, m.Msg))
            {
                ApplicationService.IdleTimer.Stop();
            }
            
            return false;
        }

        /// <summary>
        /// Must stay in ascending numeric order, which Array.BinarySearch relies on; an entry out
        /// of order could be missed.
        /// </summary>
        private static readonly int[] Messages =
        {
            WM_NCLBUTTONDOWN,
            WM_NCLBUTTONUP,
            WM_NCRBUTTONDOWN,
            WM_NCRBUTTONUP,
            WM_NCMBUTTONDOWN,
            WM_NCMBUTTONUP,
            WM_NCXBUTTONDOWN,
            WM_NCXBUTTONUP,
            WM_KEYDOWN,
            WM_KEYUP,
            WM_LBUTTONDOWN,
            WM_LBUTTONUP,
            WM_RBUTTONDOWN,
            WM_RBUTTONUP,
            WM_MBUTTONDOWN,
            WM_MBUTTONUP,
            WM_XBUTTONDOWN,
            WM_XBUTTONUP
        };
    }
}
