/*
 * Carries the number of rows in a grid as one read-only integer.
 */
using System;

namespace prironor.Shared.Interfaces.Args;

public class GridRowCountEventArgs : EventArgs
{
    #region Constructors

    public GridRowCountEventArgs(int rowCount)
    {
        RowCount = rowCount;
    }

    #endregion

    #region Properties

    public int RowCount { get; }

    #endregion
}
