/*
 * Clipboard actions: cut, copy, paste and undo, numbered 0 to 3.
 */
namespace prironor.Enum
{
    public enum ClipboardActionTypeEnum
    {
        Cut = 0,
        Copy = 1,
        Paste = 2,
        Undo = 3
    }
}
