using System;
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Prompts
{
    /// <summary>
    /// A prompt offering Yes or No. The callback receives the button the user pressed.
    /// </summary>
    public class PromptYesNo : NotificationPromptMessageBase
    {
        public PromptYesNo(string message, PromptIconEnum icon, Action<PromptResultTypeEnum> callbackAction,
            PromptDefaultButtonEnum defaultButton)
            : base(message, PromptButtonSetEnum.YesNo, defaultButton, icon, callbackAction)
        {
        }
    }
}
