// Stand-in for the menu, command bar, split button and desktop alert types of Telerik UI for WinForms.
// Built on System.Windows.Forms: a RadContextMenu is shown through a ContextMenuStrip built from its
// items, a RadCommandBar renders each strip as a ToolStrip, a RadDesktopAlert is a small top-most form.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    #region Menu items and context menu

    /// <summary>
    /// Imitates Telerik menus, command bars, split buttons, desktop alerts and callouts with plain
    /// WinForms controls; menu and command bar items are copied into ToolStrip items each time a
    /// strip is built, each copy follows its item through VisualChanged, and the handlers are
    /// unhooked through the detach list before the next build.
    /// </summary>
    public class RadMenuItemBase : RadItem
    {
        public RadItemOwnerCollection Items { get; } = new RadItemOwnerCollection();
    }

    public class RadMenuItem : RadMenuItemBase
    {
        private bool _isChecked;

        public RadMenuItem() { }
        public RadMenuItem(string text) { Text = text; }
        public RadMenuItem(string text, object tag) { Text = text; Tag = tag; }

        public bool CheckOnClick { get; set; }

        public bool IsChecked
        {
            get => _isChecked;
            set { _isChecked = value; OnVisualChanged(); }
        }
    }

    public class RadMenuSeparatorItem : RadMenuItemBase
    {
    }

    public class ContextMenuOpeningEventArgs : CancelEventArgs
    {
        public ContextMenuOpeningEventArgs(RadContextMenu menu) { ContextMenu = menu; }
        public RadContextMenu ContextMenu { get; }
    }

    public class ToolTipTextNeededEventArgs : EventArgs
    {
        public ToolTipTextNeededEventArgs(object item, string toolTipText) { Item = item; ToolTipText = toolTipText; }
        public object Item { get; }
        public string ToolTipText { get; set; }
        public Size Offset { get; set; }
    }

    /// <summary>The drop-down part of a context menu: the strip shown and the item last clicked.</summary>
    public class RadDropDownMenu
    {
        internal RadDropDownMenu(ContextMenuStrip strip) { Strip = strip; }

        public ContextMenuStrip Strip { get; }
        public RadItem ClickedItem { get; internal set; }
        public bool IsVisible => Strip.Visible;
    }

    /// <summary>Builds WinForms tool strip items from menu items, kept in step with the items.</summary>
    internal static class MenuRenderer
    {
        public static ToolStripItem Render(RadItem item, Action<RadItem> clicked, List<Action> detach)
        {
            if (item is RadMenuSeparatorItem)
            {
                var sep = new ToolStripSeparator();
                EventHandler onSeparator = (s, e) => sep.Visible = item.Visibility == ElementVisibility.Visible;
                item.VisualChanged += onSeparator;
                detach.Add(() => item.VisualChanged -= onSeparator);
                sep.Visible = item.Visibility == ElementVisibility.Visible;
                return sep;
            }
            var menuItem = new ToolStripMenuItem { Tag = item };
            void Refresh()
            {
                menuItem.Text = HtmlLikeText.ToPlain(item.Text);
                menuItem.Enabled = item.Enabled;
                menuItem.Visible = item.Visibility == ElementVisibility.Visible;
                menuItem.Image = item.Image;
                menuItem.ToolTipText = item.ToolTipText;
                menuItem.Checked = item is RadMenuItem m && m.IsChecked;
            }
            Refresh();
            EventHandler onChange = (s, e) => Refresh();
            item.VisualChanged += onChange;
            detach.Add(() => item.VisualChanged -= onChange);
            if (item is RadMenuItemBase withChildren)
            {
                foreach (var child in withChildren.Items) menuItem.DropDownItems.Add(Render(child, clicked, detach));
            }
            menuItem.Click += (s, e) =>
            {
                if (item is RadMenuItem m && m.CheckOnClick) m.IsChecked = !m.IsChecked;
                clicked?.Invoke(item);
                item.PerformClick();
            };
            return menuItem;
        }
    }

    /// <summary>
    /// A context menu component. Its items are turned into a ContextMenuStrip each time it opens;
    /// DropDown.ClickedItem tells which item closed it.
    /// </summary>
    public class RadContextMenu : Component
    {
        private readonly ContextMenuStrip _strip = new ContextMenuStrip();
        private readonly List<Action> _detach = new List<Action>();

        public event CancelEventHandler DropDownOpening;
        public event EventHandler DropDownOpened;
        public event EventHandler DropDownClosed;

        public RadContextMenu()
        {
            DropDown = new RadDropDownMenu(_strip);
            _strip.Opening += Strip_Opening;
            _strip.Opened += (s, e) => DropDownOpened?.Invoke(EventSource(), EventArgs.Empty);
            _strip.Closed += (s, e) => DropDownClosed?.Invoke(this, EventArgs.Empty);
        }

        public RadContextMenu(IContainer container) : this()
        {
            container?.Add(this);
        }

        public RadItemOwnerCollection Items { get; } = new RadItemOwnerCollection();
        public RadDropDownMenu DropDown { get; }
        /// <summary>
        /// ThemeName is only stored in this stub, and the same holds for every ThemeName below;
        /// Telerik controls apply the named theme.
        /// </summary>
        public string ThemeName { get; set; }

        public void Show(Control control, Point location) => _strip.Show(control, location);
        public void Show(Point screenLocation) => _strip.Show(screenLocation);
        public void Show(int x, int y) => _strip.Show(new Point(x, y));

        /// <summary>The sender of DropDownOpened: a text box's element, else the menu.</summary>
        private object EventSource()
        {
            var textBox = Owner<RadTextBoxControl>();
            return textBox != null ? (object)textBox.TextBoxElement : this;
        }

        /// <summary>The control the menu was opened on, or the nearest parent of type T.</summary>
        private T Owner<T>() where T : Control
        {
            for (var c = _strip.SourceControl; c != null; c = c.Parent)
            {
                if (c is T found) return found;
            }
            return null;
        }

        private void Strip_Opening(object sender, CancelEventArgs e)
        {
            DropDown.ClickedItem = null;
            var grid = Owner<RadGridView>();
            if (grid != null && !grid.RaiseContextMenuOpening(this))
            {
                e.Cancel = true;
                return;
            }
            var args = new CancelEventArgs();
            DropDownOpening?.Invoke(this, args);
            if (args.Cancel)
            {
                e.Cancel = true;
                return;
            }
            foreach (var action in _detach) action();
            _detach.Clear();
            _strip.Items.Clear();
            foreach (var item in Items) _strip.Items.Add(MenuRenderer.Render(item, clicked => DropDown.ClickedItem = clicked, _detach));
            e.Cancel = _strip.Items.Count == 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _strip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Assigns context menus to controls.</summary>
    public class RadContextMenuManager : Component
    {
        public RadContextMenuManager() { }
        public RadContextMenuManager(IContainer container) { container?.Add(this); }

        public void SetRadContextMenu(Control control, RadContextMenu menu)
        {
            if (control == null) return;
            control.ContextMenuStrip = menu?.DropDown.Strip;
        }

        /// <summary>
        /// Always gives null in this stub, unlike Telerik, which returns the menu that
        /// SetRadContextMenu assigned to the control.
        /// </summary>
        public RadContextMenu GetRadContextMenu(Control control)
        {
            return null;
        }
    }

    /// <summary>A button whose main part runs the default item and whose arrow lists all items.</summary>
    public class RadSplitButton : Control, RadControl, ISupportInitialize
    {
        private RadElement _root;
        private string _toolTipText;
        private readonly Button _main;
        private readonly Button _arrow;
        private readonly ContextMenuStrip _strip = new ContextMenuStrip();
        private readonly List<Action> _detach = new List<Action>();
        private RadItem _defaultItem;
        public string ThemeName { get; set; }
        public RadElement RootElement => _root ?? (_root = new RadElement { OwnerControl = this });
        public void BeginInit() { }
        public void EndInit() { }

        public RadSplitButton()
        {
            _main = new Button { Dock = DockStyle.Fill, UseVisualStyleBackColor = true };
            _arrow = new Button { Dock = DockStyle.Right, Width = 18, Text = "▾", UseVisualStyleBackColor = true };
            _main.Click += (s, e) =>
            {
                if (_defaultItem != null) _defaultItem.PerformClick();
                else ShowItems();
                OnClick(EventArgs.Empty);
            };
            _arrow.Click += (s, e) => ShowItems();
            Controls.Add(_main);
            Controls.Add(_arrow);
            Size = new Size(110, 24);
        }

        public RadItemOwnerCollection Items { get; } = new RadItemOwnerCollection();

        public RadItem DefaultItem
        {
            get => _defaultItem;
            set { _defaultItem = value; if (value != null && string.IsNullOrEmpty(Text)) _main.Text = value.Text; }
        }

        public override string Text
        {
            get => base.Text;
            set { base.Text = value; _main.Text = value; }
        }

        public string ToolTipText
        {
            get => _toolTipText;
            set { _toolTipText = value; SharedToolTip.Set(_main, value); }
        }

        /// <summary>
        /// ShowArrow is stored but never read here, so the arrow button always stays visible; in
        /// Telerik, false hides the arrow part.
        /// </summary>
        public bool ShowArrow { get; set; } = true;

        private void ShowItems()
        {
            foreach (var action in _detach) action();
            _detach.Clear();
            _strip.Items.Clear();
            foreach (var item in Items) _strip.Items.Add(MenuRenderer.Render(item, null, _detach));
            if (_strip.Items.Count > 0) _strip.Show(this, new Point(0, Height));
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            _main.Enabled = _arrow.Enabled = Enabled;
            base.OnEnabledChanged(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            _main.Font = Font;
            base.OnFontChanged(e);
        }
    }

    #endregion

    #region Command bar

    /// <summary>An item of a command bar strip.</summary>
    public class RadCommandBarBaseItem : RadItem
    {
        public bool DrawText { get; set; } = true;
        public bool DrawImage { get; set; } = true;
        public bool EnableRippleAnimation { get; set; }
        public bool EnableHighlight { get; set; } = true;
        public BorderBoxStyle BorderBoxStyle { get; set; }
        public bool VisibleInStrip { get; set; } = true;
    }

    public class CommandBarButton : RadCommandBarBaseItem
    {
    }

    public class CommandBarSeparator : RadCommandBarBaseItem
    {
    }

    public class CommandBarStripElement : RadElement
    {
        public CommandBarStripElement()
        {
            Items.CollectionChanged += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
        }

        internal event EventHandler Changed;

        public RadItemOwnerCollection Items { get; } = new RadItemOwnerCollection();
        public string DisplayName { get; set; }
        public TextImageRelation TextImageRelation { get; set; } = TextImageRelation.ImageBeforeText;
    }

    public class CommandBarStripElementCollection : System.Collections.ObjectModel.Collection<CommandBarStripElement>
    {
        internal event EventHandler Changed;

        public void AddRange(params CommandBarStripElement[] strips)
        {
            foreach (var s in strips) Add(s);
        }

        protected override void InsertItem(int index, CommandBarStripElement item)
        {
            base.InsertItem(index, item);
            item.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class CommandBarRowElement : RadElement
    {
        public CommandBarRowElement()
        {
            Strips.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
        }

        internal event EventHandler Changed;

        public CommandBarStripElementCollection Strips { get; } = new CommandBarStripElementCollection();
    }

    public class CommandBarRowElementCollection : System.Collections.ObjectModel.Collection<CommandBarRowElement>
    {
        internal event EventHandler Changed;

        public void AddRange(params CommandBarRowElement[] rows)
        {
            foreach (var r in rows) Add(r);
        }

        protected override void InsertItem(int index, CommandBarRowElement item)
        {
            base.InsertItem(index, item);
            item.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A bar of tool strips, one per strip element of each row.</summary>
    public class RadCommandBar : Panel, RadControl, ISupportInitialize
    {
        private RadElement _root;
        private bool _initializing;
        private readonly List<Action> _detach = new List<Action>();
        public string ThemeName { get; set; }
        public RadElement RootElement => _root ?? (_root = new RadElement { OwnerControl = this });
        public void BeginInit() => _initializing = true;
        public void EndInit() { _initializing = false; Render(); }

        public RadCommandBar()
        {
            Rows.Changed += (s, e) => { if (!_initializing) Render(); };
            Height = 30;
        }

        public CommandBarRowElementCollection Rows { get; } = new CommandBarRowElementCollection();

        private void Render()
        {
            SuspendLayout();
            foreach (var action in _detach) action();
            _detach.Clear();
            foreach (Control c in Controls.Cast<Control>().ToList()) c.Dispose();
            Controls.Clear();
            foreach (var row in Rows.Reverse())
            {
                foreach (var strip in row.Strips.Reverse())
                {
                    var toolStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Name = strip.Name };
                    if (!strip.BackColor.IsEmpty) toolStrip.BackColor = strip.BackColor;
                    foreach (var item in strip.Items) toolStrip.Items.Add(RenderItem(item, strip, _detach));
                    Controls.Add(toolStrip);
                }
            }
            ResumeLayout(true);
        }

        private static ToolStripItem RenderItem(RadItem item, CommandBarStripElement strip, List<Action> detach)
        {
            if (item is CommandBarSeparator) return new ToolStripSeparator();
            var button = new ToolStripButton { Name = item.Name, TextImageRelation = strip.TextImageRelation };
            void Refresh()
            {
                var baseItem = item as RadCommandBarBaseItem;
                bool drawText = baseItem?.DrawText ?? true;
                bool drawImage = baseItem?.DrawImage ?? true;
                button.Text = HtmlLikeText.ToPlain(item.Text);
                button.Image = item.Image;
                button.DisplayStyle = drawText && drawImage && item.Image != null ? ToolStripItemDisplayStyle.ImageAndText
                    : drawImage && item.Image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
                button.ToolTipText = item.ToolTipText ?? item.Text;
                button.Enabled = item.Enabled;
                button.Visible = item.Visibility == ElementVisibility.Visible;
            }
            Refresh();
            EventHandler onChange = (s, e) => Refresh();
            item.VisualChanged += onChange;
            detach.Add(() => item.VisualChanged -= onChange);
            button.Click += (s, e) => item.PerformClick();
            return button;
        }
    }

    #endregion

    #region Desktop alert

    public enum AlertScreenPosition { TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight, Manual }
    public enum FadeAnimationType { None, FadeIn, FadeOut }
    public enum RadDirection { Left, Right, Up, Down }

    /// <summary>Knows the screen desktop alerts appear on.</summary>
    public class DesktopAlertManager
    {
        public static DesktopAlertManager Instance { get; } = new DesktopAlertManager();

        public Screen ActiveScreen { get; private set; } = Screen.PrimaryScreen;

        public void SetActiveScreen(Screen screen)
        {
            ActiveScreen = screen ?? Screen.PrimaryScreen;
        }
    }

    /// <summary>A small top-most window with an image, a text and buttons, closed after a delay.</summary>
    public class RadDesktopAlert : Component
    {
        private Form _window;

        public RadDesktopAlert() { }
        public RadDesktopAlert(IContainer container) { container?.Add(this); }

        public Image ContentImage { get; set; }
        public string ContentText { get; set; }
        public string CaptionText { get; set; }
        public bool AutoClose { get; set; } = true;
        /// <summary>Seconds before an auto-closing alert goes away.</summary>
        public int AutoCloseDelay { get; set; } = 10;
        public AlertScreenPosition ScreenPosition { get; set; } = AlertScreenPosition.BottomRight;
        /// <summary>
        /// FadeAnimationType and PopupAnimationDirection are only stored: Show opens the window at
        /// once with no fade or slide, unlike Telerik, which animates the alert in and out.
        /// </summary>
        public FadeAnimationType FadeAnimationType { get; set; }
        public RadDirection PopupAnimationDirection { get; set; }
        public bool ShowOptionsButton { get; set; }
        /// <summary>
        /// ShowCloseButton is never read here, and the FixedToolWindow title bar always has a close
        /// box, while Telerik hides the alert's close button when it is false.
        /// </summary>
        public bool ShowCloseButton { get; set; } = true;
        public bool AutoSize { get; set; }
        public string ThemeName { get; set; }
        public Size FixedSize { get; set; } = new Size(330, 110);
        public RadItemOwnerCollection ButtonItems { get; } = new RadItemOwnerCollection();

        public void Show()
        {
            Hide();
            var form = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.Manual,
                Size = FixedSize,
                Text = CaptionText ?? string.Empty
            };
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            if (ContentImage != null) layout.Controls.Add(new PictureBox { Image = ContentImage, SizeMode = PictureBoxSizeMode.AutoSize }, 0, 0);
            layout.Controls.Add(new Label { Text = ContentText ?? string.Empty, Dock = DockStyle.Fill }, 1, 0);
            var buttons = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill };
            foreach (var item in ButtonItems.Where(b => b.Visibility == ElementVisibility.Visible))
            {
                var button = new Button { Text = item.Text, AutoSize = true, Enabled = item.Enabled };
                button.Click += (s, e) => item.PerformClick();
                buttons.Controls.Add(button);
            }
            layout.Controls.Add(buttons, 1, 1);
            form.Controls.Add(layout);
            form.Location = Place(form.Size);
            if (AutoClose)
            {
                var timer = new Timer { Interval = Math.Max(1, AutoCloseDelay) * 1000 };
                timer.Tick += (s, e) => { timer.Dispose(); if (!form.IsDisposed) form.Close(); };
                form.FormClosed += (s, e) => timer.Dispose();
                timer.Start();
            }
            _window = form;
            form.Show();
        }

        public void Hide()
        {
            if (_window != null && !_window.IsDisposed) _window.Close();
            _window = null;
        }

        private Point Place(Size size)
        {
            var area = DesktopAlertManager.Instance.ActiveScreen.WorkingArea;
            int left = area.Left + 8, right = area.Right - size.Width - 8, center = area.Left + (area.Width - size.Width) / 2;
            int top = area.Top + 8, bottom = area.Bottom - size.Height - 8;
            switch (ScreenPosition)
            {
                case AlertScreenPosition.TopLeft: return new Point(left, top);
                case AlertScreenPosition.TopCenter: return new Point(center, top);
                case AlertScreenPosition.TopRight: return new Point(right, top);
                case AlertScreenPosition.BottomLeft: return new Point(left, bottom);
                case AlertScreenPosition.BottomCenter: return new Point(center, bottom);
                default: return new Point(right, bottom);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Hide();
            base.Dispose(disposing);
        }
    }

    #endregion

    /// <summary>A pointing balloon that shows a text next to a control.</summary>
    public class RadCallout : Component
    {
        private readonly ToolTip _toolTip = new ToolTip { IsBalloon = true };

        public RadCallout() { }
        public RadCallout(IContainer container) { container?.Add(this); }

        public string Text { get; set; }

        public void Show(Control control, string text)
        {
            Text = text;
            _toolTip.Show(text ?? string.Empty, control, control.Width / 2, control.Height);
        }

        public void Close(Control control) => _toolTip.Hide(control);

        protected override void Dispose(bool disposing)
        {
            if (disposing) _toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
