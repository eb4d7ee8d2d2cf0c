namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// A service to broadcast and respond to requests to launch the help system while a user is working in the application
    /// </summary>
    public interface IHelpMessageListenerService
    {
        /// <summary>
        /// Initialize the service
        /// </summary>
        void Initialize();
    }
}
