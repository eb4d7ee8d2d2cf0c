// Stand-in for the TX Text Control word-processor library (not available here): the dialog that
// inserts a hyperlink at the editor's selection, with the items the project hides by name.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TXTextControl
{
    /// <summary>
    ///     Asks for a link address and text and inserts the link at the selection.
    /// </summary>
    public class HyperlinkDialog : Form
    {
        private readonly TextControl _textControl;
        private readonly TextBox _address = new TextBox();
        private readonly TextBox _linkText = new TextBox();
        private readonly Label _addressLabel = new Label { Text = "Internet address:", AutoSize = true };

        /// <summary>Items of the dialog that FindItem can return.</summary>
        public enum DialogItem
        {
            TXITEM_InternetAddressLabel,
            AllowFieldNavigationCheckBox
        }

        public HyperlinkDialog(TextControl textControl)
        {
            _textControl = textControl;
            Text = "Insert Hyperlink";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 260);

            var textLabel = new Label { Text = "Text to display:", AutoSize = true, Location = new Point(12, 12) };
            _linkText.SetBounds(12, 32, 396, 22);
            _linkText.Text = textControl.Selection.Text;
            _addressLabel.Location = new Point(12, 62);
            _address.SetBounds(12, 82, 396, 22);

            TXITEM_CurrentDocument = new RadioButton { Text = "Current document", AutoSize = true, Location = new Point(12, 112) };
            TXITEM_BookmarkListLabel = new Label { Text = "Bookmarks:", AutoSize = true, Location = new Point(12, 136) };
            TXITEM_BookmarkList = new ListBox { Location = new Point(12, 154), Size = new Size(240, 40) };
            TXITEM_AutoGenerationBookmarks = new CheckBox { Text = "Generate bookmarks", AutoSize = true, Location = new Point(260, 154) };
            TXITEM_SelectFile = new Button { Text = "File...", Location = new Point(12, 200) };
            TXITEM_SelectedFile = new Label { AutoSize = true, Location = new Point(96, 204) };
            TXITEM_SelectFile.Click += (s, e) =>
            {
                using (var dialog = new OpenFileDialog())
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        _address.Text = TXITEM_SelectedFile.Text = dialog.FileName;
            };
            _allowFieldNavigation = new CheckBox { Text = "Allow navigation", AutoSize = true, Location = new Point(260, 112) };

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(252, 228) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(333, 228) };
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { textLabel, _linkText, _addressLabel, _address, TXITEM_CurrentDocument, TXITEM_BookmarkListLabel,
                TXITEM_BookmarkList, TXITEM_AutoGenerationBookmarks, TXITEM_SelectFile, TXITEM_SelectedFile, _allowFieldNavigation, ok, cancel });
        }

        private readonly CheckBox _allowFieldNavigation;

        public Control TXITEM_BookmarkList { get; }
        public Control TXITEM_BookmarkListLabel { get; }
        public Control TXITEM_AutoGenerationBookmarks { get; }
        public Control TXITEM_SelectFile { get; }
        public Control TXITEM_SelectedFile { get; }
        public Control TXITEM_CurrentDocument { get; }

        /// <summary>The dialog's control for the item, or null.</summary>
        public Control FindItem(DialogItem item)
        {
            switch (item)
            {
                case DialogItem.TXITEM_InternetAddressLabel:
                    return _addressLabel;
                case DialogItem.AllowFieldNavigationCheckBox:
                    return _allowFieldNavigation;
                default:
                    return null;
            }
        }

        /// <summary>On OK, the link replaces the selection: its text, with the address after it when they differ.</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || DialogResult != DialogResult.OK || string.IsNullOrWhiteSpace(_address.Text))
                return;
            var address = _address.Text.Trim();
            var text = _linkText.Text.Trim();
            // This stub writes the link into the selection as plain text, either the address alone
            // or the text followed by the address in angle brackets. TX Text Control's own dialog
            // inserts a hypertext link field there instead.
            _textControl.Selection.Text = string.IsNullOrEmpty(text) || text == address ? address : $"{text} <{address}>";
        }
    }
}
