using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Handles requests for changes to the MainFrame such as updates to progress bar position, caption, open and close messages
    /// </summary>
    public interface IMainFrameMessageListenerService
    {
        /// <summary>
        /// Connects the service to the main MDI frame so that requests to change the frame, such as
        /// progress and caption updates, are applied to it.
        /// </summary>
        void Initialize(IMtView mainMdiFrame);
    }
}
