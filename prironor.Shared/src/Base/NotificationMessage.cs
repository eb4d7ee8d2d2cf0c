using System;
using prironor.Enum;

namespace prironor.Shared.Base
{
    /// <summary>
    /// ButtonSet and DefaultButton are never assigned here, so they always keep their default enum
    /// values.
    /// </summary>
    public class NotificationMessageBase
    {
        /// <summary>
        /// </summary>
        /// <param name="message"></param>
        /// <param name="icon"></param>
        public NotificationMessageBase(string message, PromptIconEnum icon)
        {
            Message = message;
            Icon = icon;
        }

        /// <summary>
        /// The message text is read once, at construction, so later changes behind the delegate are
        /// not seen.
        /// </summary>
        public NotificationMessageBase(Func<string> p, PromptIconEnum critical)
        {
            Message = p.Invoke();
            Icon = critical;
        }

        public string Message { get; }
        public PromptButtonSetEnum ButtonSet { get; }
        public PromptDefaultButtonEnum DefaultButton { get; }
        public PromptIconEnum Icon { get; }
    }

    /// <summary>
    /// A prompt message. CallbackAction receives the button the user pressed, or an assumed one
    /// when no prompt is shown.
    /// </summary>
    public class NotificationPromptMessageBase
    {
        /// <summary>
        ///     NOTE: only PromptButtonSetEnum.OK or PromptButtonSetEnum.OKCancel will return without displaying a prompt!
        ///     These are intended notifications with no user input or a progress status.
        ///     The UserPromptService will implicitly assume Cancel as the pressed prompt button and execute callbacks accordingly.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="buttonSet"></param>
        /// <param name="defaultButton"></param>
        /// <param name="icon"></param>
        /// <param name="callbackAction"></param>
        public NotificationPromptMessageBase(string message, PromptButtonSetEnum buttonSet,
            PromptDefaultButtonEnum defaultButton,
            PromptIconEnum icon, Action<PromptResultTypeEnum> callbackAction)
        {
            Message = message;
            ButtonSet = buttonSet;
            DefaultButton = defaultButton;
            Icon = icon;
            CallbackAction = callbackAction;
        }

        public string Message { get; }
        public PromptButtonSetEnum ButtonSet { get; }
        public PromptDefaultButtonEnum DefaultButton { get; }
        public PromptIconEnum Icon { get; }
        public Action<PromptResultTypeEnum> CallbackAction { get; }
    }
}
