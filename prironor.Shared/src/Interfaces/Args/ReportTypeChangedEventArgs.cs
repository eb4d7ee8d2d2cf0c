using System;

namespace prironor.Shared.Interfaces.Args;

/// <summary>
/// This class works with the ReportTypeId
/// </summary>
public class ReportTypeChangedEventArgs : EventArgs
{
    #region Constructors

    public ReportTypeChangedEventArgs(int reportTypeId)
    {
        ReportTypeId = reportTypeId;
    }

    #endregion

    #region Properties

    public int ReportTypeId { get; }

    #endregion
}
