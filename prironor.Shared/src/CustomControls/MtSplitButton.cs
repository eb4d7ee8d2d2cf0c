#region

using System.ComponentModel;
using Telerik.WinControls.UI;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// Button with a drop-down of alternative actions. The default item runs when the button part
    /// is clicked; every item is also offered in the drop-down.
    /// </summary>
    [ToolboxItem(true)]
    public class MtSplitButton : RadSplitButton
    {
        #region Properties

        /// <summary>
        /// Tool tip of the button itself.
        /// </summary>
        [DefaultValue(null)]
        public string ToolTip
        {
            get => ToolTipText;
            set => ToolTipText = value;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds an action to the drop-down. The item added with isDefaultItem true also runs from
        /// the button part.
        /// </summary>
        public MtRadMenuItem AddButtonItem(string text, string toolTip, bool isDefaultItem)
        {
            var item = new MtRadMenuItem(text) { ToolTipText = toolTip };

            Items.Add(item);

            if (isDefaultItem)
                DefaultItem = item;

            return item;
        }

        #endregion
    }
}
