using System;
using System.Windows.Forms;
using Prironor.Log;

namespace Prironor.Common.Utilities
{
    #region 声音播放  ExecutionState
    /// <summary>
    /// Unsigned flag bits that can be OR-combined, e.g. Continuous | SystemRequired gives
    /// 0x80000001.
    /// </summary>
    [Flags]
    public enum ExecutionState : uint
    {
        SystemRequired = 0x00000001,
        DisplayRequired = 0x00000002,
        [Obsolete("This value is not supported.")]
        UserPresent = 0x00000004,
        AwaymodeRequired = 0x00000040,
        Continuous = 0x80000000
    }
    #endregion
}
