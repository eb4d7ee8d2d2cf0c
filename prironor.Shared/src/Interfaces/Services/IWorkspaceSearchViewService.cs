using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Args;
using prironor.Enum;
using System;
using System.Windows.Forms;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Service that manages the search control that appears above a list maint in a workspace.
    /// </summary>
    public interface IWorkspaceSearchViewService
    {
        /// <summary>
        /// Initialize the service by creating user control instances of each control type if they don't already exist
        /// then place the instances passed in the workspace list view search panel.
        /// </summary>
        IResult Initialize(Control searchControlParent);

        /// <summary>
        /// Return the user control that appears above a list maint window
        /// </summary>
        Control GetSearchUserControl(QuerySearchTypeEnum searchType);

        /// <summary>
        /// Set a pre (field type) method to run before a search is kicked off.  Method should match the
        /// search type and DelegateType should be PreSearchMethod and return a bool.
        /// </summary>
        void SetPreSearchFunc(Func<bool> preSearchFunc);

        /// <summary>
        /// Updates the active search type to the supplied search type, hiding and showing the appropriate
        /// user controls.
        /// </summary>
        void SetSearchType(QuerySearchTypeEnum desiredSearchType);

        /// <summary>
        /// Raised after SetSearchType switches the active search type.
        /// </summary>
        event EventHandler<QuerySearchTypeEnum> OnSearchTypeChanged;

        /// <summary>
        /// Raised when the name of the selected query changes.
        /// </summary>
        event EventHandler<string> OnQueryNameChanged;

        /// <summary>
        /// Raised when the advanced search control goes into or out of edit mode.
        /// </summary>
        event EventHandler<ListMaintEditModeChangedEventArgs> OnAdvancedSearchEditModeChanged;
    }
}
