// Stand-in for the TX Text Control word-processor library (not available here): the status bar
// and the formatting button bar an editor can be linked to (TextControl.StatusBar / ButtonBar).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TXTextControl
{
    /// <summary>
    ///     Shows the linked editor's input position.
    /// </summary>
    public class StatusBar : Control
    {
        public StatusBar()
        {
            Dock = DockStyle.Bottom;
            Height = 22;
        }

        internal void Update(TextControl textControl)
        {
            var box = textControl.Box;
            var line = box.GetLineFromCharIndex(box.SelectionStart);
            var column = box.SelectionStart - box.GetFirstCharIndexFromLine(line);
            Text = $"Line {line + 1}   Column {column + 1}";
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    /// <summary>
    ///     Bold, italic and underline buttons for the linked editor's selection.
    /// </summary>
    public class ButtonBar : ToolStrip
    {
        private readonly ToolStripButton _bold;
        private readonly ToolStripButton _italic;
        private readonly ToolStripButton _underline;
        private TextControl _textControl;

        /// <summary>
        /// This stub builds only bold, italic and underline buttons, unlike the TX Text Control
        /// ButtonBar, which also offers font name, font size and paragraph formatting controls.
        /// </summary>
        public ButtonBar()
        {
            _bold = AddButton("B", FontStyle.Bold);
            _italic = AddButton("I", FontStyle.Italic);
            _underline = AddButton("U", FontStyle.Underline);
        }

        private ToolStripButton AddButton(string text, FontStyle style)
        {
            var button = new ToolStripButton(text) { CheckOnClick = true, Font = new Font(Font, style) };
            button.Click += (s, e) => Toggle(style, button.Checked);
            Items.Add(button);
            return button;
        }

        internal void Attach(TextControl textControl)
        {
            _textControl = textControl;
            if (textControl != null)
                Update(textControl);
        }

        private void Toggle(FontStyle style, bool on)
        {
            var box = _textControl?.Box;
            if (box == null || box.ReadOnly)
                return;
            var font = box.SelectionFont ?? box.Font;
            box.SelectionFont = new Font(font, on ? font.Style | style : font.Style & ~style);
            box.Focus();
        }

        internal void Update(TextControl textControl)
        {
            var font = textControl.Box.SelectionFont;
            _bold.Checked = font != null && font.Bold;
            _italic.Checked = font != null && font.Italic;
            _underline.Checked = font != null && font.Underline;
        }
    }
}
