namespace prironor.Shared.Messages;

/// <summary>
/// Sent by the main window, with the name of the selected ribbon tab as token, each time the
/// ribbon shown changes.
/// </summary>
public class MainRibbonChangedMessage
{
}
