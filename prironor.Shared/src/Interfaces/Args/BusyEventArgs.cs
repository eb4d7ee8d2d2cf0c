/*
 * Carries a busy state to handlers, together with whether a waiting bar shows and an optional
 * cancel callback. The one-argument constructor sets no waiting bar, and CancelAction stays null
 * unless the three-argument constructor supplies it.
 */
using System;

namespace prironor.Shared.Interfaces.Args;

public class BusyEventArgs : EventArgs
{
    #region Constructors

    public BusyEventArgs(bool isBusy)
    {
        IsBusy = isBusy;

        ShowWaitingBar = false;
    }

    public BusyEventArgs(bool isBusy, bool showWaitingBar)
    {
        IsBusy = isBusy;

        ShowWaitingBar = showWaitingBar;
    }

    public BusyEventArgs(bool isBusy, bool showWaitingBar, Action cancelAction)
    {
        IsBusy = isBusy;

        ShowWaitingBar = showWaitingBar;
        
        CancelAction = cancelAction;
    }

    #endregion

    #region Properties

    public bool IsBusy { get; }

    public bool ShowWaitingBar { get; }

    public Action CancelAction { get; }

    #endregion
}
