#region

using System.ComponentModel;
using Telerik.WinControls.UI;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// Check box with its caption beside the box.
    /// </summary>
    [ToolboxItem(true)]
    public class MtCheckbox : RadCheckBox
    {
    }
}
