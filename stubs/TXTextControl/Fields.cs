// Stand-in for the TX Text Control word-processor library (not available here): text fields,
// application (merge) fields and the event arguments the project's handlers read.
using System;

namespace TXTextControl
{
    /// <summary>
    ///     A marked run of text in the document; the document holds its Text where it was inserted.
    /// </summary>
    public class TextField
    {
        private static int _lastId;

        public TextField()
        {
            ID = System.Threading.Interlocked.Increment(ref _lastId);
        }

        public int ID { get; set; }

        public string Text { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;

        public bool Deleteable { get; set; } = true;

        public bool Editable { get; set; } = true;

        public bool DoubledInputPosition { get; set; }

        public HighlightMode HighlightMode { get; set; }
    }

    /// <summary>
    ///     A field that belongs to the application, such as a merge field.
    /// </summary>
    public class ApplicationField : TextField
    {
    }

    /// <summary>Arguments of the text-field events.</summary>
    public class TextFieldEventArgs : EventArgs
    {
        public TextFieldEventArgs(TextField textField)
        {
            TextField = textField;
        }

        public TextField TextField { get; }
    }

    /// <summary>Arguments of TextContextMenuOpening; set Cancel to keep the menu closed.</summary>
    public class TextContextMenuEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    /// <summary>An image placed in the document.</summary>
    public class Image
    {
        public string FileName { get; set; }

        public ImageSaveMode SaveMode { get; set; }
    }

    /// <summary>Arguments of the image events.</summary>
    public class ImageEventArgs : EventArgs
    {
        public ImageEventArgs(Image image)
        {
            Image = image;
        }

        public Image Image { get; }
    }
}
