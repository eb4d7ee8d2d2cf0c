using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using System.Drawing;
using System.Windows.Forms;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Creates all View instances and provides a way to manage the available instances
    /// </summary>
    public interface IViewService
    {
        /// <summary>
        /// Open an application entry point view (login or updates)
        /// </summary>
        /// <param name="viewName">Name of the view to open, only views type ApplicationView are supported</param>
        void OpenApplicationView(string viewName);

        /// <summary>
        /// Open a child window in the main mdi frame
        /// </summary>
        /// <param name="viewName">Name of the view to open</param>
        /// <param name="showView">boolean, true to call .Show, false to call .Activate</param>
        /// <returns>The view created, null if failed</returns>
        ViewBase OpenMdiChild(string viewName, bool showView = true);

        /// <summary>
        /// Open a child window in the main mdi frame
        /// </summary>
        /// <param name="viewName">Name of the view to open</param>
        /// <param name="parm">Needed data only for this view</param>
        /// <param name="showView">boolean, true to call .Show, false to call .Activate</param>
        /// <returns>The view created, null if failed</returns>
        ViewBase OpenMdiChildWithParm(string viewName, ViewDataDto parm, bool showView = true);

        /// <summary>
        /// Open the splash screen
        /// </summary>
        /// <param name="viewName">Name of the view to open</param>
        /// <returns>The view created, null if failed</returns>
        ViewBase OpenSplash(string viewName);

        /// <summary>
        /// Open a modal dialog window
        /// <param name="viewName">Name of the view to open</param>
        /// <param name="owner">The window parent owner of this view</param>
        /// <returns>The result of the dialog invocation</returns>
        /// </summary>
        DialogResult OpenDialog(string viewName, Form owner);

        /// <summary>
        /// Open a dialog window with parms
        /// </summary>
        /// <param name="viewName">Name of the view to open</param>
        /// <param name="parm">Needed data only for this view</param>
        /// <param name="owner">The window parent owner of this view</param>
        /// <returns>The result of the dialog invocation</returns>
        DialogResult OpenDialogWithParm(string viewName, ViewDataDto parm, Form owner);

        /// <summary>
        /// Open a window at the location specified in an owner view
        /// </summary>
        ViewBase OpenView(string viewName, Point location, Form owner);

        /// <summary>
        /// Open a view with parms at the location provided in an owner view
        /// </summary>
        ViewBase OpenViewWithParm(string viewName, Point location, ViewDataDto parm, Form owner);

        /// <summary>
        /// Close the specified view being shown modally (dialog.showdialog())
        /// </summary>
        void CloseDialog(string viewName, DialogResult dialogResult);

        /// <summary>
        /// Close the specified view being shown modeless (form.show())
        /// </summary>
        void CloseView(string viewName);

        /// <summary>
        /// Close the specified view being shown modeless (freeform.show())
        /// </summary>
        void CloseSplash(string viewName);

        /// <summary>
        /// Set the flag to not save window state when windows are closed
        /// </summary>
        void SetDoNotSaveWindowStates();

        /// <summary>
        /// Fill the child window to the containers new client size
        /// </summary>
        void FillActiveChildFormToClient(Control parent, Control child);

        /// <summary>
        /// Get the current mainframe instance
        /// </summary>
        ViewBase GetMainFrame();

        /// <summary>
        /// Restore the open window's location to its saved state (if available)
        /// </summary>
        bool RestoreWindowState(ViewBase view);
    }
}
