namespace prironor.Shared.Helpers
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Simple helper class to set the cursor to a WaitCursor and reset when
    /// it's done. 
    /// </summary>
    public sealed class CursorWait : IDisposable
    {
        public CursorWait(bool appStarting = false, bool applicationCursor = false)
        {
            // set Cursor...
            Cursor.Current = appStarting ? Cursors.AppStarting : Cursors.WaitCursor;

            // Application.UseWaitCursor is reset on Dispose even when this instance did not set
            // it, so nested instances clear it early.
            if (applicationCursor) Application.UseWaitCursor = true;
        }

        public void Dispose()
        {
            // restore cursor
            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;
        }
    }
}
