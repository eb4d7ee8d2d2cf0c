/*
 * Carries a sequence of report columns together with an integer column level. Both are read-only,
 * and the column sequence is stored as passed without being enumerated.
 */
using System;
using System.Collections.Generic;
using prironor.Shared.DTOs.Reports;

namespace prironor.Shared.Interfaces.Args;

/// <summary>
/// This class works with the UserReportColumnDto's and the ColumnLevel
/// </summary>
public class UdfPreviewLineChangeEventArgs : EventArgs
{
    #region Constructors

    public UdfPreviewLineChangeEventArgs(IEnumerable<UserReportColumnDto> columnList, int columnLevel)
    {
        ColumnList = columnList;
        ColumnLevel = columnLevel;
    }

    #endregion

    #region Properties

    public IEnumerable<UserReportColumnDto> ColumnList { get; }

    public int ColumnLevel { get; }

    #endregion
}
