namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Listens for user idle time and sends a message to exit the program when needed
    /// </summary>
    public interface IIdleService
    {
        /// <summary>
        /// Start idle time measurement
        /// </summary>
        /// <param name="timeoutMinutes">the amount of time to let elapse before the timeout message is sent.  If 0, the timer is not started.</param>
        void Start(int timeoutMinutes);

        /// <summary>
        /// Stop idle time measurement
        /// </summary>
        void Stop();
    }
}
