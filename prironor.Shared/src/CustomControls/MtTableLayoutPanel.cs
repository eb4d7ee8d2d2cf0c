#region

using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// Table layout used to line up fields in rows and columns.
    /// </summary>
    [ToolboxItem(true)]
    public class MtTableLayoutPanel : TableLayoutPanel
    {
    }
}
