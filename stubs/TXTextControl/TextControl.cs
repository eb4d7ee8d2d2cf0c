// Stand-in for the TX Text Control word-processor library (not available here): the editor
// control, written from the project's calls. It edits its document in a RichTextBox, loads and
// saves text, RTF and HTML bodies and holds merge fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace TXTextControl
{
    /// <summary>
    ///     The word-processor control.
    /// </summary>
    public class TextControl : Control
    {
        private readonly RichTextBox _box;
        private bool _forwardingFocus;
        private bool _checkingFields;
        private TextField _currentField;
        private BorderStyle _borderStyle = BorderStyle.None;
        private EditMode _editMode = EditMode.Edit;
        private StatusBar _statusBar;
        private ButtonBar _buttonBar;

        /// <summary>The formatting printer new controls start with.</summary>
        public static string DefaultFormattingPrinter { get; set; } = "Standard";

        public TextControl()
        {
            _box = new RichTextBox { Dock = DockStyle.Fill, BorderStyle = System.Windows.Forms.BorderStyle.None, HideSelection = false, DetectUrls = true };
            Body = new DocumentBody(_box);
            Controls.Add(_box);
            FormattingPrinter = DefaultFormattingPrinter;
            Selection = new Selection(this);
            ApplicationFields = new ApplicationFieldCollection(this);
            TextFields = new TextFieldCollection(this);

            _box.TextChanged += Box_TextChanged;
            _box.SelectionChanged += Box_SelectionChanged;
            _box.KeyDown += (s, e) => OnKeyDown(e);
            _box.KeyUp += (s, e) => OnKeyUp(e);
            _box.KeyPress += (s, e) => OnKeyPress(e);
            _box.GotFocus += (s, e) => ForwardFocus(() => OnGotFocus(e));
            _box.LostFocus += (s, e) => ForwardFocus(() => OnLostFocus(e));
            _box.MouseUp += Box_MouseUp;
        }

        internal DocumentBody Body { get; }

        internal RichTextBox Box => _box;

        #region Properties

        public Selection Selection { get; }

        public ApplicationFieldCollection ApplicationFields { get; }

        public TextFieldCollection TextFields { get; }

        public ViewMode ViewMode { get; set; } = ViewMode.PageView;

        public EditMode EditMode
        {
            get => _editMode;
            set
            {
                _editMode = value;
                _box.ReadOnly = value == EditMode.ReadOnly;
            }
        }

        /// <summary>Name of the printer whose metrics format the text ("Display" or "Standard" for the default).</summary>
        public string FormattingPrinter { get; set; }

        /// <summary>Names of the users allowed to edit protected ranges; null for everyone.</summary>
        public string[] UserNames { get; set; }

        public BorderStyle BorderStyle
        {
            get => _borderStyle;
            set
            {
                _borderStyle = value;
                _box.BorderStyle = value == BorderStyle.Fixed3D ? System.Windows.Forms.BorderStyle.Fixed3D
                    : value == BorderStyle.FixedSingle ? System.Windows.Forms.BorderStyle.FixedSingle
                    : System.Windows.Forms.BorderStyle.None;
            }
        }

        /// <summary>The status bar that shows the input position.</summary>
        public StatusBar StatusBar
        {
            get => _statusBar;
            set
            {
                _statusBar = value;
                _statusBar?.Update(this);
            }
        }

        /// <summary>The button bar whose buttons format the selection.</summary>
        public ButtonBar ButtonBar
        {
            get => _buttonBar;
            set
            {
                _buttonBar?.Attach(null);
                _buttonBar = value;
                _buttonBar?.Attach(this);
            }
        }

        public override string Text
        {
            get => _box?.Text ?? base.Text;
            set
            {
                if (_box == null)
                    base.Text = value;
                else
                    Body.Load(value, StringStreamType.PlainText);
            }
        }

        #endregion

        #region Events

        public event EventHandler Changed;
        public event EventHandler<TextContextMenuEventArgs> TextContextMenuOpening;
        public event EventHandler<TextFieldEventArgs> TextFieldEntered;
        public event EventHandler<TextFieldEventArgs> TextFieldLeft;
        public event EventHandler<TextFieldEventArgs> TextFieldChanged;
        public event EventHandler<TextFieldEventArgs> TextFieldCreated;
        public event EventHandler<TextFieldEventArgs> TextFieldDeleted;
        public event EventHandler<ImageEventArgs> ImageCreated;
        public event EventHandler<ImageEventArgs> ImageDeleted;

        internal void RaiseFieldCreated(TextField field) => TextFieldCreated?.Invoke(this, new TextFieldEventArgs(field));

        internal void RaiseFieldDeleted(TextField field)
        {
            if (ReferenceEquals(_currentField, field))
                _currentField = null;
            TextFieldDeleted?.Invoke(this, new TextFieldEventArgs(field));
        }

        #endregion

        #region Loading and saving

        /// <summary>Lets the user pick a document file and loads it.</summary>
        public void Load()
        {
            using (var dialog = new OpenFileDialog { Filter = "Documents (*.docx;*.rtf;*.htm;*.html;*.txt)|*.docx;*.rtf;*.htm;*.html;*.txt|All files (*.*)|*.*" })
            {
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                    return;
                Body.LoadFile(dialog.FileName);
            }
            AfterLoad();
        }

        public void Load(byte[] data, BinaryStreamType type)
        {
            // A load from a worker thread (after a merge) is made on the editor's own thread: Mono's
            // controls, their caret timer among them, are not to be touched from another thread.
            if (InvokeRequired)
            {
                Invoke(new Action(() => Load(data, type)));
                return;
            }
            Body.Load(data, type);
            AfterLoad();
        }

        public void Load(string path, StreamType type)
        {
            Body.LoadFile(path, type);
            AfterLoad();
        }

        public void Load(string text, StringStreamType type)
        {
            Body.Load(text, type);
            AfterLoad();
        }

        public void Save(out byte[] data, BinaryStreamType type)
        {
            // Saving reads the text run by run through the selection: made on the editor's own thread.
            if (InvokeRequired)
            {
                data = (byte[])Invoke(new Func<byte[]>(() => { Save(out byte[] saved, type); return saved; }));
                return;
            }
            Body.Save(out data, type);
        }

        public void Save(out string text, StringStreamType type)
        {
            if (InvokeRequired)
            {
                text = (string)Invoke(new Func<string>(() => { Save(out string saved, type); return saved; }));
                return;
            }
            Body.Save(out text, type);
        }

        /// <summary>Removes all text and fields.</summary>
        public void ResetContents()
        {
            Body.Clear();
            AfterLoad();
        }

        /// <summary>Deletes the selected text.</summary>
        public void Clear()
        {
            if (!_box.ReadOnly)
                _box.SelectedText = string.Empty;
        }

        private void AfterLoad()
        {
            _currentField = null;
            _statusBar?.Update(this);
        }

        #endregion

        #region Text

        /// <summary>Position of the text from start on, or -1.</summary>
        public int Find(string text, int start, FindOptions options) => Body.Find(text, start, options);

        public void Select(int start, int length) => _box.Select(start, length);

        /// <summary>Shows the page setup dialog for the document's page size and margins.</summary>
        public DialogResult SectionFormatDialog()
        {
            using (var dialog = new SectionFormatDialog(Body))
                return dialog.ShowDialog(FindForm());
        }

        /// <summary>Prints the document on the given print document's printer.</summary>
        public void Print(PrintDocument printDocument) => DocumentPrinter.Print(Body, printDocument);

        #endregion

        #region Editor events

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            _box.BackColor = BackColor;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // The editing box takes the focus; its own GotFocus is raised as this control's.
            if (_forwardingFocus)
                base.OnGotFocus(e);
            else
                _box.Focus();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            if (_forwardingFocus)
                base.OnLostFocus(e);
        }

        private void ForwardFocus(Action raise)
        {
            _forwardingFocus = true;
            try
            {
                raise();
            }
            finally
            {
                _forwardingFocus = false;
            }
        }

        private void Box_TextChanged(object sender, EventArgs e)
        {
            if (Body.Loading || _checkingFields)
                return;
            CheckFields();
            _statusBar?.Update(this);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        ///     A field whose text was edited away no longer has a place in the document: it is reported
        ///     as changed to empty text and then dropped.
        /// </summary>
        private void CheckFields()
        {
            if (Body.Fields.Count == 0)
                return;
            _checkingFields = true;
            try
            {
                foreach (var field in Body.Fields.ToList())
                {
                    if (string.IsNullOrEmpty(field.Text) || Body.FieldStart(field) >= 0)
                        continue;
                    field.Text = string.Empty;
                    TextFieldChanged?.Invoke(this, new TextFieldEventArgs(field));
                    if (Body.Fields.Remove(field))
                        RaiseFieldDeleted(field);
                }
            }
            finally
            {
                _checkingFields = false;
            }
        }

        private void Box_SelectionChanged(object sender, EventArgs e)
        {
            _statusBar?.Update(this);
            _buttonBar?.Update(this);
            if (Body.Loading || _checkingFields)
                return;
            var field = Body.Fields.Count == 0 ? null : Body.FieldAt(_box.SelectionStart);
            if (ReferenceEquals(field, _currentField))
                return;
            var left = _currentField;
            _currentField = field;
            if (left != null)
                TextFieldLeft?.Invoke(this, new TextFieldEventArgs(left));
            if (field != null)
                TextFieldEntered?.Invoke(this, new TextFieldEventArgs(field));
        }

        private void Box_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            var args = new TextContextMenuEventArgs();
            TextContextMenuOpening?.Invoke(this, args);
            if (args.Cancel)
                return;
            var menu = new ContextMenuStrip();
            menu.Items.Add("Cut", null, (s, a) => _box.Cut()).Enabled = !_box.ReadOnly && _box.SelectionLength > 0;
            menu.Items.Add("Copy", null, (s, a) => _box.Copy()).Enabled = _box.SelectionLength > 0;
            menu.Items.Add("Paste", null, (s, a) => _box.Paste()).Enabled = !_box.ReadOnly;
            menu.Items.Add("Select All", null, (s, a) => _box.SelectAll());
            menu.Closed += (s, a) => BeginInvoke(new Action(menu.Dispose));
            menu.Show(_box, e.Location);
        }

        #endregion
    }

    /// <summary>
    ///     The current selection or input position of a TextControl.
    /// </summary>
    public class Selection
    {
        private readonly TextControl _owner;

        internal Selection(TextControl owner)
        {
            _owner = owner;
        }

        /// <summary>Start of the selection; setting it places the input position there.</summary>
        public int Start
        {
            get => _owner.Box.SelectionStart;
            set => _owner.Box.Select(Math.Max(0, Math.Min(value, _owner.Box.TextLength)), 0);
        }

        public int Length
        {
            get => _owner.Box.SelectionLength;
            set => _owner.Box.SelectionLength = value;
        }

        /// <summary>The selected text; setting it replaces the selection.</summary>
        public string Text
        {
            get => _owner.Box.SelectedText;
            set => _owner.Box.SelectedText = value ?? string.Empty;
        }

        /// <summary>Inserts the content at the selection.</summary>
        public void Load(string text, StringStreamType type) => _owner.Body.Insert(text, type);

        /// <summary>Inserts the content at the selection.</summary>
        public void Load(byte[] data, BinaryStreamType type) => _owner.Body.Insert(data, type);
    }

    /// <summary>
    ///     The application fields in a TextControl's document.
    /// </summary>
    public class ApplicationFieldCollection : IEnumerable
    {
        private readonly TextControl _owner;

        internal ApplicationFieldCollection(TextControl owner)
        {
            _owner = owner;
        }

        public int Count => _owner.Body.Fields.OfType<ApplicationField>().Count();

        /// <summary>False when the input position is inside another field.</summary>
        public bool CanAdd => _owner.Body.FieldAt(_owner.Box.SelectionStart) == null;

        /// <summary>Inserts the field's text at the input position and adds the field.</summary>
        public void Add(ApplicationField field)
        {
            if (!CanAdd)
                throw new InvalidOperationException("A field cannot be inserted at this position.");
            _owner.Box.SelectedText = field.Text ?? string.Empty;
            _owner.Body.Fields.Add(field);
            _owner.RaiseFieldCreated(field);
        }

        public IEnumerator GetEnumerator() => _owner.Body.Fields.OfType<ApplicationField>().ToList().GetEnumerator();
    }

    /// <summary>
    ///     The text fields in a TextControl's document.
    /// </summary>
    public class TextFieldCollection : IEnumerable
    {
        private readonly TextControl _owner;

        internal TextFieldCollection(TextControl owner)
        {
            _owner = owner;
        }

        public int Count => _owner.Body.Fields.Count;

        /// <summary>Removes the field and its text from the document.</summary>
        public void Remove(TextField field)
        {
            if (field == null || !_owner.Body.Fields.Contains(field))
                return;
            var start = _owner.Body.FieldStart(field);
            _owner.Body.Fields.Remove(field);
            if (start >= 0)
            {
                _owner.Box.Select(start, field.Text.Length);
                _owner.Box.SelectedText = string.Empty;
            }
            _owner.RaiseFieldDeleted(field);
        }

        public IEnumerator GetEnumerator() => _owner.Body.Fields.ToList().GetEnumerator();
    }
}
