#region

using System.ComponentModel;
using Telerik.WinControls.UI;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// Field caption used on every form.
    /// </summary>
    [ToolboxItem(true)]
    public class MtLabel : RadLabel
    {
    }
}
