#region

using System.ComponentModel;
using Telerik.WinControls.UI;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// Page container that shows its pages as a strip of tabs.
    /// </summary>
    [ToolboxItem(true)]
    public class MtPageStripView : RadPageView
    {
        public MtPageStripView()
        {
            ViewMode = PageViewMode.Strip;
        }
    }
}
