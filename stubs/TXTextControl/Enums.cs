// Stand-in for the TX Text Control word-processor library (not available here): the enumerations
// the project passes to its load, save, view and field calls, written from those calls.
namespace TXTextControl
{
    /// <summary>Formats a document can be loaded from or saved to as bytes.</summary>
    public enum BinaryStreamType
    {
        InternalFormat,
        InternalUnicodeFormat,
        MSWord,
        HTMLFormat,
        RichTextFormat
    }

    /// <summary>Formats a document can be loaded from or saved to as a string.</summary>
    public enum StringStreamType
    {
        HTMLFormat,
        PlainText,
        RichTextFormat
    }

    /// <summary>Formats a document file can be loaded from.</summary>
    public enum StreamType
    {
        HTMLFormat,
        PlainText,
        RichTextFormat,
        InternalUnicodeFormat
    }

    /// <summary>How the editor lays out its text.</summary>
    public enum ViewMode
    {
        PageView,
        Normal,
        Web,
        Draft
    }

    /// <summary>Whether the user can change the text.</summary>
    public enum EditMode
    {
        Edit,
        ReadOnly
    }

    /// <summary>The editor's border.</summary>
    public enum BorderStyle
    {
        None,
        FixedSingle,
        Fixed3D
    }

    /// <summary>Options for Find.</summary>
    [System.Flags]
    public enum FindOptions
    {
        None = 0,
        MatchCase = 1
    }

    /// <summary>How an image is kept in the saved document.</summary>
    public enum ImageSaveMode
    {
        Auto,
        SaveAsFileReference,
        SaveAsData
    }

    /// <summary>When a field is shown highlighted.</summary>
    public enum HighlightMode
    {
        Never,
        Activated,
        Always
    }
}
