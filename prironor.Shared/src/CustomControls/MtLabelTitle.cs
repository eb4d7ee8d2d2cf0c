#region

using System.ComponentModel;
using Telerik.WinControls.UI;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// Section or page title; the designer sets its own font and colour on each use.
    /// </summary>
    [ToolboxItem(true)]
    public class MtLabelTitle : RadLabel
    {
    }
}
