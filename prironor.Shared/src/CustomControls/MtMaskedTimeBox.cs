#region

using System.ComponentModel;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// Masked entry field for a time of day.
    /// </summary>
    [ToolboxItem(true)]
    public class MtMaskedTimeBox : MtMaskedEditBox
    {
    }
}
