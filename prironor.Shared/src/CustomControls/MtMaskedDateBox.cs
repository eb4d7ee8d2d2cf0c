#region

using System.ComponentModel;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// Masked entry field for a date typed as text.
    /// </summary>
    [ToolboxItem(true)]
    public class MtMaskedDateBox : MtMaskedEditBox
    {
    }
}
