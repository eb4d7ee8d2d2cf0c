// Stand-in for the TX Text Control word-processor library (not available here): the dialog that
// sets the document's page size and margins (in inches). They are kept with the document, saved
// in it and used when it is printed.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TXTextControl
{
    internal sealed class SectionFormatDialog : Form
    {
        private readonly NumericUpDown[] _values;

        public SectionFormatDialog(DocumentBody body)
        {
            Text = "Page Setup";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(250, 230);

            var labels = new[] { "Page width", "Page height", "Left margin", "Right margin", "Top margin", "Bottom margin" };
            var current = new[] { body.PageSize.Width, body.PageSize.Height, body.PageMargins.Left, body.PageMargins.Right, body.PageMargins.Top, body.PageMargins.Bottom };
            _values = new NumericUpDown[labels.Length];
            for (var i = 0; i < labels.Length; i++)
            {
                Controls.Add(new Label { Text = labels[i] + " (in)", Location = new Point(12, 15 + i * 28), AutoSize = true });
                _values[i] = new NumericUpDown { Location = new Point(140, 12 + i * 28), Width = 90, DecimalPlaces = 2, Increment = 0.25m, Maximum = 50, Value = current[i] / 100m };
                Controls.Add(_values[i]);
            }

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(74, 195) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(158, 195), Width = 72 };
            ok.Width = 72;
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;

            FormClosing += (s, e) =>
            {
                if (DialogResult != DialogResult.OK)
                    return;
                var v = Array.ConvertAll(_values, n => (int)Math.Round(n.Value * 100));
                if (v[2] + v[3] >= v[0] || v[4] + v[5] >= v[1])
                {
                    MessageBox.Show(this, "The margins leave no room on the page.", Text);
                    e.Cancel = true;
                    return;
                }
                body.PageSize = new Size(v[0], v[1]);
                body.PageMargins = new System.Drawing.Printing.Margins(v[2], v[3], v[4], v[5]);
            };
        }
    }
}
