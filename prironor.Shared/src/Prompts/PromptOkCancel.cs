using System;
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Prompts
{
    /// <summary>
    /// A prompt offering OK or Cancel. The callback receives the button the user pressed.
    /// </summary>
    public class PromptOkCancel : NotificationPromptMessageBase
    {
        public PromptOkCancel(string message, PromptIconEnum icon, Action<PromptResultTypeEnum> callbackAction,
            PromptDefaultButtonEnum defaultButton)
            : base(message, PromptButtonSetEnum.OkCancel, defaultButton, icon, callbackAction)
        {
        }
    }
}
