using System;
using System.Threading;
using System.Windows.Forms;

namespace prironor.Shared.Services
{
    #region WaitCursor

    /// <summary>
    ///     A wait cursor for use within a 'using' block.
    /// </summary>
    /// <example>
    ///     using(new WaitCursor())
    ///     {
    ///     // Time-intensive stuff here...
    ///     }
    /// </example>
    public class WaitCursor : IDisposable
    {

        /// <summary>
        /// Shared by every instance on every thread and counts the outstanding operations, so
        /// Interlocked guards each change.
        /// </summary>
        private static int _refCount;

        /// <summary>
        /// Creates an instance of a wait cursor.
        /// The cursor is available only within the 'using' block.
        /// </summary>
        public WaitCursor()
        {
            Interlocked.Increment(ref _refCount);
            Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// Creates instance of WaitCursor.
        /// </summary>
        /// <returns>Instance of WaitCursor</returns>
        public static IDisposable Create()
        {
            return  new WaitCursor();
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~WaitCursor()
        {
            Dispose( false );
        }

        /// <summary>
        /// Implements IDispose.
        /// </summary>
        protected virtual void Dispose( bool disposing )
        {
            // Only the operation that brings the count to zero restores the pointer. Outer
            // operations keep it busy.
            if ( Interlocked.Decrement(ref _refCount) == 0)
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Disposes WaitCursor.
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            // Without this, the finalizer would decrement the shared count a second time after an
            // explicit dispose.
            GC.SuppressFinalize( this );
        }
    }

    #endregion

}
