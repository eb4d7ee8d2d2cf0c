#region

using Telerik.WinControls.UI;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// Drop-down item of an MtSplitButton; callers cast the item AddButtonItem returns to this type
    /// to handle its Click.
    /// </summary>
    public class MtRadMenuItem : RadMenuItem
    {
        public MtRadMenuItem(string text) : base(text)
        {
        }
    }
}
