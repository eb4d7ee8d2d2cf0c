// Stand-in for the TX Text Control word-processor library (not available here): merges rows of
// data into the merge fields of the linked editor's document, one document per row.
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using TXTextControl.DocumentServer.DataSources;

namespace TXTextControl.DocumentServer
{
    /// <summary>
    ///     Merges a table into the template held by TextComponent.
    /// </summary>
    public class MailMerge : Component
    {
        public MailMerge()
        {
        }

        public MailMerge(IContainer container)
        {
            container?.Add(this);
        }

        /// <summary>The editor whose document is the template.</summary>
        public TextControl TextComponent { get; set; }

        /// <summary>Remove a line that is left empty because its fields had no value.</summary>
        public bool RemoveEmptyLines { get; set; }

        /// <summary>Raised once per merged row with that row's document.</summary>
        public event EventHandler<DataRowMergedEventArgs> DataRowMerged;

        /// <summary>
        ///     Merges every row of the table into a copy of the template. With append, the rows are also
        ///     appended one after another into the editor's document.
        /// </summary>
        public void Merge(DataTable data, bool append)
        {
            if (TextComponent == null)
                throw new InvalidOperationException("No TextComponent is set for the merge.");
            var template = TextComponent.InvokeRequired
                ? (byte[])TextComponent.Invoke(new Func<byte[]>(SaveTemplate))
                : SaveTemplate();
            var source = new DataTableSource(data);

            foreach (var row in source.Rows)
            {
                byte[] merged;
                using (var document = new ServerTextControl())
                {
                    document.Create();
                    document.Load(template, BinaryStreamType.InternalUnicodeFormat);
                    MergeRow(document.Body, source, row);
                    document.Save(out merged, BinaryStreamType.InternalUnicodeFormat);
                }

                DataRowMerged?.Invoke(this, new DataRowMergedEventArgs(merged, row));

                if (append)
                {
                    Action appendRow = () =>
                    {
                        TextComponent.Selection.Start = TextComponent.Box.TextLength;
                        TextComponent.Selection.Load(merged, BinaryStreamType.InternalUnicodeFormat);
                    };
                    if (TextComponent.InvokeRequired)
                        TextComponent.Invoke(appendRow);
                    else
                        appendRow();
                }
            }
        }

        private byte[] SaveTemplate()
        {
            TextComponent.Save(out byte[] data, BinaryStreamType.InternalUnicodeFormat);
            return data;
        }

        /// <summary>Replaces each merge field's text with the row's value and drops the fields.</summary>
        private void MergeRow(DocumentBody body, DataTableSource source, DataRow row)
        {
            foreach (var field in body.Fields.OfType<ApplicationField>().ToList())
            {
                var value = source.GetValue(row, field.Name, field.ID);
                if (value == null || string.IsNullOrEmpty(field.Text))
                    continue;
                var start = body.FieldStart(field);
                body.Fields.Remove(field);
                if (start < 0)
                    continue;
                body.Box.Select(start, field.Text.Length);
                body.Box.SelectedText = value;
                if (value.Length == 0 && RemoveEmptyLines)
                    RemoveLineIfEmpty(body, start);
            }
        }

        private static void RemoveLineIfEmpty(DocumentBody body, int position)
        {
            var text = body.Box.Text;
            var lineStart = position > 0 ? text.LastIndexOf('\n', position - 1) + 1 : 0;
            var lineEnd = text.IndexOf('\n', position);
            if (lineEnd < 0)
                lineEnd = text.Length;
            if (text.Substring(lineStart, lineEnd - lineStart).Trim().Length > 0)
                return;
            // The line goes with the break before it; the first line takes the break after it instead.
            if (lineStart > 0)
                body.Box.Select(lineStart - 1, lineEnd - lineStart + 1);
            else if (lineEnd < text.Length)
                body.Box.Select(lineStart, lineEnd - lineStart + 1);
            else
                return;
            body.Box.SelectedText = string.Empty;
        }

        /// <summary>Arguments of DataRowMerged.</summary>
        public class DataRowMergedEventArgs : EventArgs
        {
            public DataRowMergedEventArgs(byte[] mergedRow, DataRow dataRow)
            {
                MergedRow = mergedRow;
                DataRow = dataRow;
            }

            /// <summary>The merged document in the internal Unicode format.</summary>
            public byte[] MergedRow { get; }

            public DataRow DataRow { get; }
        }
    }
}
