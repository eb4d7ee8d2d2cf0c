// Stand-in for the TX Text Control word-processor library (not available here): the non-visual
// text control the project uses to convert and print documents away from the editor.
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TXTextControl
{
    /// <summary>
    ///     A document without a window: load, save and print.
    /// </summary>
    public class ServerTextControl : IDisposable
    {
        private RichTextBox _box;
        private DocumentBody _body;

        /// <summary>Creates the document; call before Load.</summary>
        public void Create()
        {
            if (_box != null)
                return;
            _box = new RichTextBox();
            _body = new DocumentBody(_box);
        }

        internal DocumentBody Body => _body ?? throw new InvalidOperationException("Create must be called first.");

        public void Load(byte[] data, BinaryStreamType type) => Body.Load(data, type);

        public void Load(string text, StringStreamType type) => Body.Load(text, type);

        public void Save(out byte[] data, BinaryStreamType type) => Body.Save(out data, type);

        public void Save(out string text, StringStreamType type) => Body.Save(out text, type);

        public void Print(PrintDocument printDocument) => DocumentPrinter.Print(Body, printDocument);

        public void Dispose()
        {
            _box?.Dispose();
            _box = null;
            _body = null;
        }
    }
}
