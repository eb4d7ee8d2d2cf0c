/*
 * Contract for a toolkit user control. It exposes its run button and view model, and
 * ChangeUiThread takes an action to run on the UI thread. Callers set callbacks for progress
 * updates, which take an int and text, and for result updates, which take a flag and text.
 */
using prironor.Shared.Interfaces.ViewModels;
using System;
using System.Windows.Forms;

namespace prironor.Shared.Interfaces.Controls
{
    public interface IToolkitUserControl
    {
        IButtonControl RunButton { get; }
        IToolkitViewModel GetToolViewModel();
        void ChangeUiThread(Action action);
        Action<int, string> UpdateProgressBarAction { get; set; }
        Action<bool, string> UpdateResultTextAction { get; set; }
    }
}
