#region

using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// Thin horizontal line between sections of a form: a label with no text whose height and
    /// back colour draw the line.
    /// </summary>
    [ToolboxItem(true)]
    public class MtSeparatorHorz : Label
    {
        public MtSeparatorHorz()
        {
            AutoSize = false;
            TabStop = false;
        }
    }
}
