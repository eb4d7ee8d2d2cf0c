#region

using System.ComponentModel;
using Telerik.WinControls.UI;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// Group box that frames a set of fields under a header text.
    /// </summary>
    [ToolboxItem(true)]
    public class MtGroupBox : RadGroupBox
    {
    }
}
