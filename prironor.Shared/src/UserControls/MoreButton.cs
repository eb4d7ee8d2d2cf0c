/*
 * Small image button that runs a caller-supplied action on click. SetTargetAction stores the
 * action and sets the image and a tooltip, which defaults to "More Options".
 */
using System;
using System.ComponentModel;
using prironor.Resources;
using prironor.Shared.CustomControls;

namespace prironor.Shared.UserControls
{
    [ToolboxItem(true)]
    public partial class MoreButton : MtImageButtonField
    {
        private Action _targetAction;

        public MoreButton()
        {
            InitializeComponent();
            ClickSecure += OnClickSecure;
        }

        public void SetTargetAction(Action targetAction, string toolTipText = "More Options")
        {
            _targetAction = targetAction;
            Image = Images.MenuMore20;
            ToolTipText = toolTipText;
        }

        /// <summary>
        /// Before SetTargetAction the action is null, so a click does nothing.
        /// </summary>
        private void OnClickSecure(object sender, EventArgs e)
        {
            _targetAction?.Invoke();
        }
    }
}
