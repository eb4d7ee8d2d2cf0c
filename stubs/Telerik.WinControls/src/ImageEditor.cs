// Stand-in for RadImageEditor of Telerik UI for WinForms and its dialog factory. Built on
// System.Windows.Forms: shows the image, offers open/save/undo/redo buttons and rotate, flip and
// resize commands (the resize dialog comes from the element's DialogFactory), and reports changes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI.ImageEditor.Dialogs;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// The editor keeps its image as one current bitmap with undo and redo stacks. Commands and
    /// dialogs build a new bitmap and hand it to SetBitmap, which pushes the old bitmap for undo
    /// only when the step is undoable, while dialog previews replace the image without a step.
    /// Every change raises CurrentImageChanged, and failures while opening, saving or transforming
    /// are reported through OperationError.
    /// </summary>
    public class ImageChangedEventArgs : EventArgs
    {
        public ImageChangedEventArgs(Image oldImage, Image newImage)
        {
            OldImage = oldImage;
            NewImage = newImage;
        }

        public Image OldImage { get; }
        public Image NewImage { get; }
    }

    public delegate void ImageChangedEventHandler(object sender, ImageChangedEventArgs e);

    public class ImageEditorCommandsElement : RadElement
    {
        /// <summary>Open, save, undo and redo buttons.</summary>
        public RadElement TopCommandsStackElement { get; } = new RadElement();

        /// <summary>The editing commands.</summary>
        public RadElement CommandsStackElement { get; } = new RadElement();
    }

    /// <summary>The editor's content: its commands and the factory of its dialogs.</summary>
    public class RadImageEditorElement : RadElement
    {
        internal RadImageEditorElement(RadImageEditor owner)
        {
            Owner = owner;
        }

        internal RadImageEditor Owner { get; }
        public ImageEditorCommandsElement CommandsElement { get; } = new ImageEditorCommandsElement();
        public ImageEditorDialogFactory DialogFactory { get; set; } = new ImageEditorDialogFactory();
        public Bitmap CurrentBitmap => Owner.CurrentBitmap;

        /// <summary>Replaces the image as one undoable step.</summary>
        public void SetBitmap(Bitmap bitmap) => Owner.SetBitmap(bitmap, true);

        internal void Preview(Bitmap bitmap) => Owner.SetBitmap(bitmap, false);
    }

    /// <summary>An image viewer with undo/redo, rotate, flip and resize.</summary>
    public class RadImageEditor : Control, RadControl, ISupportInitialize
    {
        private RadElement _root;
        private readonly PictureBox _picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = SystemColors.ControlDark };
        private readonly FlowLayoutPanel _commands = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 130, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
        private readonly FlowLayoutPanel _top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30, WrapContents = false };
        private readonly Stack<Bitmap> _undo = new Stack<Bitmap>();
        private readonly Stack<Bitmap> _redo = new Stack<Bitmap>();
        private Bitmap _current;
        /// <summary>
        /// Only stored: no theme is applied in this stub, unlike Telerik's controls, where setting
        /// ThemeName restyles the control.
        /// </summary>
        public string ThemeName { get; set; }
        public RadElement RootElement => _root ?? (_root = new RadElement { OwnerControl = this });
        public void BeginInit() { }
        public void EndInit() { }

        public event ErrorEventHandler OperationError;
        public event ImageChangedEventHandler CurrentImageChanged;

        public RadImageEditor()
        {
            ImageEditorElement = new RadImageEditorElement(this);
            AddCommand(ImageEditorElement.CommandsElement.TopCommandsStackElement, new RadButtonElement { Text = "Open", ToolTipText = "Open Image" }, OpenWithDialog);
            AddCommand(ImageEditorElement.CommandsElement.TopCommandsStackElement, new RadButtonElement { Text = "Save", ToolTipText = "Save Image" }, SaveWithDialog);
            AddCommand(ImageEditorElement.CommandsElement.TopCommandsStackElement, new RadButtonElement { Text = "Undo", ToolTipText = "Undo" }, Undo);
            AddCommand(ImageEditorElement.CommandsElement.TopCommandsStackElement, new RadButtonElement { Text = "Redo", ToolTipText = "Redo" }, Redo);
            // This stub offers only resize, rotate and flip as editing commands; Telerik's editor
            // also has others, such as crop.
            AddCommand(ImageEditorElement.CommandsElement.CommandsStackElement, new RadMenuItem("Resize"), () => ShowDialog(typeof(ResizeDialog)));
            AddCommand(ImageEditorElement.CommandsElement.CommandsStackElement, new RadMenuItem("Rotate 90°"), () => Transform(RotateFlipType.Rotate90FlipNone));
            AddCommand(ImageEditorElement.CommandsElement.CommandsStackElement, new RadMenuItem("Rotate 180°"), () => Transform(RotateFlipType.Rotate180FlipNone));
            AddCommand(ImageEditorElement.CommandsElement.CommandsStackElement, new RadMenuItem("Rotate 270°"), () => Transform(RotateFlipType.Rotate270FlipNone));
            AddCommand(ImageEditorElement.CommandsElement.CommandsStackElement, new RadMenuItem("Flip Horizontal"), () => Transform(RotateFlipType.RotateNoneFlipX));
            AddCommand(ImageEditorElement.CommandsElement.CommandsStackElement, new RadMenuItem("Flip Vertical"), () => Transform(RotateFlipType.RotateNoneFlipY));
            Controls.Add(_picture);
            Controls.Add(_commands);
            Controls.Add(_top);
        }

        public RadImageEditorElement ImageEditorElement { get; }
        public Bitmap CurrentBitmap => _current;

        public void OpenImage(string fileName)
        {
            try
            {
                Bitmap bitmap;
                using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                using (var image = Image.FromStream(stream))
                {
                    bitmap = new Bitmap(image);
                }
                _undo.Clear();
                _redo.Clear();
                SetBitmap(bitmap, false);
            }
            catch (Exception ex)
            {
                OperationError?.Invoke(this, new ErrorEventArgs(ex));
            }
        }

        public void OpenImage(Image image)
        {
            _undo.Clear();
            _redo.Clear();
            SetBitmap(image == null ? null : new Bitmap(image), false);
        }

        public void SaveImage(string fileName)
        {
            try
            {
                _current?.Save(fileName, ImageFormatFor(fileName));
            }
            catch (Exception ex)
            {
                OperationError?.Invoke(this, new ErrorEventArgs(ex));
            }
        }

        public void Undo()
        {
            if (_undo.Count == 0) return;
            if (_current != null) _redo.Push(_current);
            Replace(_undo.Pop());
        }

        public void Redo()
        {
            if (_redo.Count == 0) return;
            if (_current != null) _undo.Push(_current);
            Replace(_redo.Pop());
        }

        internal void SetBitmap(Bitmap bitmap, bool undoable)
        {
            if (undoable && _current != null)
            {
                _undo.Push(_current);
                _redo.Clear();
            }
            Replace(bitmap);
        }

        private void Replace(Bitmap bitmap)
        {
            var old = _current;
            _current = bitmap;
            _picture.Image = bitmap;
            CurrentImageChanged?.Invoke(this, new ImageChangedEventArgs(old, bitmap));
        }

        private void Transform(RotateFlipType type)
        {
            if (_current == null) return;
            try
            {
                var copy = new Bitmap(_current);
                copy.RotateFlip(type);
                SetBitmap(copy, true);
            }
            catch (Exception ex)
            {
                OperationError?.Invoke(this, new ErrorEventArgs(ex));
            }
        }

        private void ShowDialog(Type dialogType)
        {
            if (_current == null) return;
            var factory = ImageEditorElement.DialogFactory ?? new ImageEditorDialogFactory();
            using (var dialog = factory.CreateDialog(dialogType, ImageEditorElement))
            {
                dialog?.ShowDialog(FindForm());
            }
        }

        private void OpenWithDialog()
        {
            using (var dialog = new OpenFileDialog { Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif|All files|*.*" })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK) OpenImage(dialog.FileName);
            }
        }

        private void SaveWithDialog()
        {
            using (var dialog = new SaveFileDialog { Filter = "PNG|*.png|JPEG|*.jpg|Bitmap|*.bmp" })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK) SaveImage(dialog.FileName);
            }
        }

        private static ImageFormat ImageFormatFor(string fileName)
        {
            switch (Path.GetExtension(fileName)?.ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg": return ImageFormat.Jpeg;
                case ".bmp": return ImageFormat.Bmp;
                case ".gif": return ImageFormat.Gif;
                default: return ImageFormat.Png;
            }
        }

        private void AddCommand(RadElement stack, RadItem item, Action action)
        {
            stack.Children.Add(item);
            item.Click += (s, e) => action();
            var button = new Button { Text = item.Text, AutoSize = true, FlatStyle = FlatStyle.Flat, Tag = item };
            button.Click += (s, e) => item.PerformClick();
            void Refresh() => button.Visible = item.Visibility == ElementVisibility.Visible;
            item.VisualChanged += (s, e) => Refresh();
            SharedToolTip.Set(button, item.ToolTipText);
            (stack == ImageEditorElement.CommandsElement.TopCommandsStackElement ? _top : _commands).Controls.Add(button);
        }
    }
}

namespace Telerik.WinControls.UI.ImageEditor.Dialogs
{
    /// <summary>
    /// Base of the editor's dialogs. Controls[0] is the dialog's TableLayoutPanel; its
    /// "radButtonReset" undoes what the dialog previewed. Changes show as soon as they are made.
    /// </summary>
    public class ImageEditorBaseDialog : RadForm
    {
        protected readonly TableLayoutPanel MainLayout;
        protected readonly RadButton ResetButton;

        public ImageEditorBaseDialog(RadImageEditorElement imageEditorElement)
        {
            ImageEditorElement = imageEditorElement;
            Original = imageEditorElement?.CurrentBitmap;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 140);
            MainLayout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, Padding = new Padding(8), Name = "mainLayout" };
            MainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40));
            MainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30));
            MainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30));
            ResetButton = new RadButton { Name = "radButtonReset", Text = "Reset", Anchor = AnchorStyles.Bottom };
            ResetButton.Click += (s, e) => Reset();
            Controls.Add(MainLayout);
        }

        public RadImageEditorElement ImageEditorElement { get; }

        /// <summary>The image as it was when the dialog opened.</summary>
        protected Bitmap Original { get; }

        /// <summary>Adds the reset button on the last row, once the dialog's own rows are in place.</summary>
        protected void AddResetRow()
        {
            MainLayout.RowCount = MainLayout.RowCount + 1;
            MainLayout.Controls.Add(ResetButton, 1, MainLayout.RowCount - 1);
        }

        /// <summary>Shows the image as it was when the dialog opened.</summary>
        protected virtual void Reset()
        {
            if (Original != null) ImageEditorElement.Preview(Original);
        }
    }

    /// <summary>Resizes the image, keeping the aspect ratio when "radCheckBoxAspectRation" is checked.</summary>
    public class ResizeDialog : ImageEditorBaseDialog
    {
        private readonly NumericUpDown _width = new NumericUpDown { Minimum = 1, Maximum = 20000, Name = "radSpinEditorWidth" };
        private readonly NumericUpDown _height = new NumericUpDown { Minimum = 1, Maximum = 20000, Name = "radSpinEditorHeight" };
        private readonly RadCheckBox _aspect = new RadCheckBox { Name = "radCheckBoxAspectRation", Text = "Keep aspect ratio", AutoSize = true };
        private bool _updating;

        public ResizeDialog(RadImageEditorElement imageEditorElement) : base(imageEditorElement)
        {
            Text = "Resize";
            MainLayout.RowCount = 3;
            MainLayout.Controls.Add(new Label { Text = "Width", AutoSize = true }, 0, 0);
            MainLayout.Controls.Add(_width, 1, 0);
            MainLayout.Controls.Add(new Label { Text = "Height", AutoSize = true }, 0, 1);
            MainLayout.Controls.Add(_height, 1, 1);
            MainLayout.Controls.Add(_aspect, 0, 2);
            AddResetRow();
            SetSize(Original?.Width ?? 1, Original?.Height ?? 1);
            _width.ValueChanged += (s, e) => OnSizeValueChanged(true);
            _height.ValueChanged += (s, e) => OnSizeValueChanged(false);
        }

        private void SetSize(int width, int height)
        {
            _updating = true;
            _width.Value = Math.Max(1, Math.Min(20000, width));
            _height.Value = Math.Max(1, Math.Min(20000, height));
            _updating = false;
        }

        private void OnSizeValueChanged(bool widthChanged)
        {
            if (_updating || Original == null) return;
            if (_aspect.Checked)
            {
                _updating = true;
                if (widthChanged) _height.Value = Math.Max(1, Math.Min(20000, (int)Math.Round(_width.Value * Original.Height / Original.Width)));
                else _width.Value = Math.Max(1, Math.Min(20000, (int)Math.Round(_height.Value * Original.Width / Original.Height)));
                _updating = false;
            }
            var resized = new Bitmap(Original, new Size((int)_width.Value, (int)_height.Value));
            ImageEditorElement.Preview(resized);
        }

        protected override void Reset()
        {
            base.Reset();
            SetSize(Original?.Width ?? 1, Original?.Height ?? 1);
        }
    }

    /// <summary>Creates the editor's dialogs by type.</summary>
    public class ImageEditorDialogFactory
    {
        public virtual ImageEditorBaseDialog CreateDialog(Type type, RadImageEditorElement imageEditorElement)
        {
            if (type == null || !typeof(ImageEditorBaseDialog).IsAssignableFrom(type)) return null;
            return (ImageEditorBaseDialog)Activator.CreateInstance(type, imageEditorElement);
        }
    }
}
