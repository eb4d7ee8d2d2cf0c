/*
 * Opens, tracks and closes WinForms views that MEF exports under a contract name, keeping one
 * tracked instance per name in a dictionary. CreateView builds each view: it sets the form's Name,
 * hooks FormClosed and registers the view, and most open methods go through FindOrCreateView so
 * that a repeated request reuses the open window. OnFormClosed is the cleanup path for every
 * tracked view: it saves window state, removes the entry, unregisters the view from the messenger
 * and disposes it. Two messenger messages let other code close every window except the main one,
 * or show a database error dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.ViewData;

namespace prironor.Shared.Services
{

    [Export(typeof(IViewService))]
    public class ViewService : MtServiceBase, IViewService
    {
        /// <summary>
        /// Maps each view name to its live form; OnFormClosed removes entries by the form's Name.
        /// </summary>
        private readonly Dictionary<string, ViewBase> _viewDictionary;
        /// <summary>
        /// Set by OpenApplicationView and skipped when the close-all message is processed.
        /// </summary>
        private string _mainApplicationViewName;
        /// <summary>
        /// Starts true; SetDoNotSaveWindowStates turns it off, and nothing in this class turns it
        /// back on.
        /// </summary>
        private bool _saveWindowState = true;

        public ViewService()
        {
            _viewDictionary = new Dictionary<string, ViewBase>();
            Messenger.Default.Register<CloseAllWindowsMessage>(this, ProcessCloseAllWindowsMessage);
            Messenger.Default.Register<ShowDatabaseErrorMessage>(this, ProcessShowDatabaseErrorMessage);
        }

        public void OpenApplicationView(string viewName)
        {
            using (new CursorWait())
            {
                var view = FindOrCreateView(viewName);
                // The name is stored even when creation fails, so close-all still skips that name.
                _mainApplicationViewName = viewName;
                // A null view from a failed creation is not run.
                if (view == null) return;
                // Application.Run runs the message loop on this thread and returns only when the
                // view closes.
                Application.Run(view);
            }
        }

        public ViewBase OpenSplash(string viewName)
        {
            using (new CursorWait())
            {
                var view = FindOrCreateView(viewName);
                view?.Show();
                return view;
            }
        }

        public void CloseSplash(string viewName) => CloseView(viewName);

        public ViewBase OpenMdiChild(string viewName, bool showView = true) => OpenMdiChildWithParm(viewName, null, showView);

        public ViewBase OpenMdiChildWithParm(string childViewName, ViewDataDto parm, bool showView = true)
        {
            ViewBase child;
            using (new CursorWait())
            {
                // An open child of the same name is reused, and a new parm, if given, is applied
                // to it.
                child = FindOrCreateView(childViewName);
                if (child != null)
                {
                    // A child can open only once a view registered as "MainView" exists; otherwise
                    // this throws.
                    var mainFrame = FindView("MainView");
                    if (mainFrame == null) throw new ApplicationException("Parent frame not found, unable to open child window.");
                    child.MdiParent = mainFrame;
                    if (parm != null) child.SetParm(parm);

                    child.StartPosition = FormStartPosition.Manual;
                    // With showView false the child is parented and configured but left hidden for
                    // the caller to show.
                    if (showView) child.Show();
                }
            }
            return child;
        }

        public DialogResult OpenDialog(string viewName, Form owner) => OpenDialogWithParm(viewName, null, owner);

        public DialogResult OpenDialogWithParm(string viewName, ViewDataDto parm, Form owner)
        {
            // A null owner falls back to the active form, which may itself be null.
            if (owner == null) owner = Form.ActiveForm;
            DialogResult result;
            using (new CursorWait())
            {
                // Dialogs always get a new instance; CreateView tracks it only if no view of that
                // name is already tracked.
                var view = CreateView(viewName);
                if (view == null)
                {
                    Log.Debug("ViewSvc - " + viewName + " was not found or creatable.");
                    // A view that cannot be created is reported as Cancel, so callers handle it
                    // like a dismissed dialog.
                    return DialogResult.Cancel;
                }

                if (parm != null) view.SetParm(parm);
                view.StartPosition = FormStartPosition.CenterParent;
                Log.Info("Showing " + viewName + "...");
                // If either form reports InvokeRequired, meaning this call runs on a thread other
                // than the one that created it, the dialog is shown without an owner and brought
                // to the front.
                if ((owner != null && owner.InvokeRequired) || view.InvokeRequired)
                {
                    result = view.ShowDialog();
                    view.BringToFront();
                }
                else
                {
                    result = view.ShowDialog(owner);
                }
            }
            return result;
        }

        public void CloseDialog(string viewName, DialogResult dialogResult)
        {
            using (new CursorWait())
            {
                var view = FindView(viewName);
                if (view != null)
                {
                    // On a modal view, this value is what ShowDialog returns to
                    // OpenDialogWithParm.
                    view.DialogResult = dialogResult;
                    Log.Debug($"{viewName} ({view.GetHashCode()}) closed.");
                    view.Close();
                }
            }
        }

        public ViewBase OpenView(string viewName, Point location, Form owner) => OpenViewWithParm(viewName, location, null, owner);

        public ViewBase OpenViewWithParm(string viewName, Point location, ViewDataDto parm, Form owner)
        {
            ViewBase view;
            using (new CursorWait())
            {
                view = FindOrCreateView(viewName);
                if (view == null) return null;
                if (parm != null) view.SetParm(parm);
                // Point.IsEmpty is true only for (0, 0), so passing that exact point centres the
                // view on screen instead of placing it at the origin.
                if (!location.IsEmpty)
                {
                    view.StartPosition = FormStartPosition.Manual;
                    view.Location = location;
                }
                else
                {
                    view.StartPosition = FormStartPosition.CenterScreen;
                }
                view.ShowInTaskbar = false; // Prevent random 6-pixel wide window showing in the task bar
                view.Show(owner);
            }
            return view;
        }

        /// <summary>
        /// Closing raises FormClosed, and OnFormClosed then removes and disposes the view; an
        /// unknown name does nothing.
        /// </summary>
        public void CloseView(string viewName)
        {
            using (new CursorWait())
            {
                var view = FindView(viewName);
                if (view != null)
                {
                    Log.Debug($"{viewName} ({view.GetHashCode()}) closed.");
                    view.Close();
                }
            }
        }

        /// <summary>
        /// After this call, RestoreWindowState always returns false and SaveWindowState saves only
        /// MDI containers.
        /// </summary>
        public void SetDoNotSaveWindowStates()
        {
            Log.Info("Window size/position tracking disabled.");
            _saveWindowState = false;
        }

        /// <summary>
        /// Sizes the child to the client area of the first MdiClient among the parent's controls;
        /// if there is none, the bounds become an empty rectangle.
        /// </summary>
        public void FillActiveChildFormToClient(Control parent, Control child)
        {
            var rectContainer = Rectangle.Empty;
            foreach (Control control in parent.Controls)
            {
                if (control is MdiClient)
                {
                    rectContainer = control.ClientRectangle;
                    break;
                }
            }
            child.Location = new Point(0, 0);
            // Bounds replaces the Location set above; a ClientRectangle always starts at (0, 0).
            child.Bounds = rectContainer;
        }

        /// <summary>
        /// The main frame is looked up only under the fixed name "MainView", the same name
        /// OpenMdiChildWithParm requires.
        /// </summary>
        public ViewBase GetMainFrame() => FindView("MainView");

        #region Private

        /// <summary>
        /// When opening a form: check for existing; if not found, create new. 
        /// </summary>
        /// <param name="viewName">e.g, "MemberAddView"</param>
        private ViewBase FindOrCreateView(string viewName)
        {
            var view = FindView(viewName);
            if (view != null) Log.Debug("Found View: " + viewName);
            else view = CreateView(viewName);
            return view;
        }

        private ViewBase CreateView(string viewName)
        {
            Log.Debug("Creating View: " + viewName);
            ViewBase newView = null;
            try
            {
                // MEF looks up a Form exported with the view name as its contract; null means
                // there is no such export.
                var form = MefService.GetExportedValueOrDefault<Form>(viewName);
                if (form == null)
                {
                    Log.Error("Unable to create " + viewName + " view for display.");
                    return null;
                }

                // A form that is not a ViewBase throws InvalidCastException here; the catch below
                // logs it and the method returns null.
                newView = (ViewBase)form;

            }
            catch (ObjectDisposedException ex)
            {
                Log.Error(viewName + " is in a disposed state and cannot be created. " + ex.Message);
                return newView;
            }
            catch (Exception ex)
            {
                Log.Error(viewName + " cannot be created. " + ex.Message);
                return newView;
            }

            // The form's Name becomes its dictionary key, and UnregisterView later removes the
            // entry by that Name.
            newView.Name = viewName;
            RegisterViewEvents(newView);
            AddViewToDictionary(newView);
            Log.Debug($"{viewName} ({newView.GetHashCode()}) created.");
            return newView;

        }

        private ViewBase FindView(string viewName)
        {
            // A name that is not present yields the default pair, whose Value is null.
            var view = _viewDictionary.FirstOrDefault(p => p.Key == viewName).Value;
            return view;
        }

        private void AddViewToDictionary(ViewBase view)
        {
            // A later view with a name already tracked is not added, so the earlier entry keeps
            // that name.
            if (!_viewDictionary.ContainsKey(view.Name))
                _viewDictionary.Add(view.Name, view);
        }

        private void RegisterViewEvents(Form form)
        {
            // Removing the handler before adding it leaves exactly one OnFormClosed subscription,
            // even if a form is registered twice.
            form.FormClosed -= OnFormClosed;
            form.FormClosed += OnFormClosed;
        }

        private void OnFormClosed(object sender, FormClosedEventArgs formClosedEventArgs)
        {
            if (sender is ViewBase view)
            {
                // MDI children skip window-state saving; every other view goes through
                // SaveWindowState.
                if (view.IsMdiChild == false)
                    SaveWindowState(view);
                UnregisterView(view);
                Messenger.Default.Unregister(view);
                try
                {
                    view.Dispose();
                    Log.Debug($"{view.Name} ({view.GetHashCode()}) disposed.");
                }
                catch (Exception ex)
                {
                    // Dispose failures are only logged, so cleanup does not stop with an
                    // exception.
                    Log.Debug($"Could not dispose of {view.Name} ({view.GetHashCode()}): {ex.Message}");
                }
            }
        }

        private void UnregisterView(Control view) => _viewDictionary.Remove(view.Name);

        private void ProcessCloseAllWindowsMessage(CloseAllWindowsMessage msg)
        {
            // Names are copied first because closing a view runs OnFormClosed, which removes the
            // view from the dictionary being enumerated.
            var viewsToClose = new List<string>();

            foreach (KeyValuePair<string, ViewBase> item in _viewDictionary.Where(p => p.Key != _mainApplicationViewName))
            {
                viewsToClose.Add(item.Key);
            }

            foreach (var viewName in viewsToClose)
            {
                CloseView(viewName);
            }
        }

        private void SaveWindowState(ViewBase view)
        {
            // MDI containers are saved even when tracking is off; other windows are saved only
            // while _saveWindowState is true.
            if (view.IsMdiContainer || _saveWindowState)
            {
                Log.Debug("Window state saved for " + view.Name);
                WindowStateHelper.SaveWindowState(view);
            }
        }

        public bool RestoreWindowState(ViewBase view)
        {
            // When tracking is off, restoring is skipped for every window, MDI containers
            // included, and false tells the caller that nothing was restored.
            if (_saveWindowState == false) return false;

            Log.Debug("Window state restored for " + view.Name);
            return WindowStateHelper.RestoreWindowState(view);
        }

        private void ProcessShowDatabaseErrorMessage(ShowDatabaseErrorMessage msg)
        {
            // The message's DTO becomes the dialog parameter, and DatabaseErrorView is shown
            // modally over the main frame; a null frame falls back to the active form.
            var parm = new ViewDataTDto<DatabaseErrorDto>(msg.DbErrorDto);
            var owner = GetMainFrame();
            OpenDialogWithParm("DatabaseErrorView", parm, owner);
        }

        #endregion
    }
}
