/*
 * Read-only settings for one ribbon button menu entry: when it shows, whether it is
 * professional-only, its message token, security key and the action to run on click.
 */
using prironor.Enum;

namespace prironor.Shared.Interfaces.Controls
{
    public interface IMtRibbonButtonMenuSettings
    {
        MenuDisplayEnum DisplayWhen { get; }
        bool IsProfessionalOnly { get; }
        MessageToken MsgToken { get; }
        System.Action ClickAction { get; }
        SecurityKey SecurityKeyword { get; }
    }
}
