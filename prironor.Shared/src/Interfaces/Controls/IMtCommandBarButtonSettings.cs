/*
 * Read-only settings for a command bar button: message token, click action, security keyword.
 */
using System;
using prironor.Enum;

namespace prironor.Shared.Interfaces.Controls
{
    public interface IMtCommandBarButtonSettings
    {
        bool IsProfessionalOnly { get; }
        MessageToken MsgToken { get; }
        Action ClickAction { get; }
        SecurityKey SecurityKeyword { get; }
    }
}
