using System;
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Prompts
{
    /// <summary>
    /// A prompt offering Yes, No or Cancel. The callback receives the button the user pressed.
    /// </summary>
    public class PromptYesNoCancel : NotificationPromptMessageBase
    {
        public PromptYesNoCancel(string message, PromptIconEnum icon, Action<PromptResultTypeEnum> callbackAction,
            PromptDefaultButtonEnum defaultButton)
            : base(message, PromptButtonSetEnum.YesNoCancel, defaultButton, icon, callbackAction)
        {
        }
    }
}
