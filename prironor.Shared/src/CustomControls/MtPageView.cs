#region

using System.ComponentModel;
using Telerik.WinControls.UI;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// Page container whose layout the designer picks through ViewMode.
    /// </summary>
    [ToolboxItem(true)]
    public class MtPageView : RadPageView
    {
    }
}
