using System.Windows.Forms;
using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Listens for workspace list click messages and responds by opening the properly configured workspace search
    /// with the selected list items.
    /// </summary>
    public interface IMessageListenerService
    {
        /// <summary>
        /// Initialize the service with the current workspace list and the contextual search strategy
        /// </summary>
        void Initialize(Form workspaceList, IMtGrid mainGrid);
    }
}
