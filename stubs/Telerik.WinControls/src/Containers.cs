// Stand-in for the container controls of Telerik UI for WinForms: RadPageView and its pages, the split
// container and its panels, the scrollable panel, the panel, the group box and the separator. Built on
// System.Windows.Forms; a page view shows a header button per page and switches the visible page.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    #region Page view

    public enum PageViewMode { Strip, Stack, Outlook, ExplorerBar, Backstage, NavigationView }
    public enum StripViewButtons { None, Auto, Scroll, Close, ItemList, All }
    public enum StripViewItemFitMode { None, Fill, Shrink, FillAndShrink }

    public class RadPageViewEventArgs : EventArgs
    {
        public RadPageViewEventArgs(RadPageViewPage page) { Page = page; }
        public RadPageViewPage Page { get; }
    }

    public class RadPageViewCancelEventArgs : CancelEventArgs
    {
        public RadPageViewCancelEventArgs(RadPageViewPage page) { Page = page; }
        public RadPageViewPage Page { get; }
    }

    /// <summary>The page view's header area; its colours and padding are kept.</summary>
    public class RadPageViewElement : RadElement
    {
    }

    public class RadPageViewStripElement : RadPageViewElement
    {
        public StripViewButtons StripButtons { get; set; }
        public StripViewItemFitMode ItemFitMode { get; set; }
    }

    /// <summary>
    /// The view element every page view has: it carries the strip settings and the navigation
    /// header, so callers may treat it as either.
    /// </summary>
    public class RadPageViewNavigationViewElement : RadPageViewStripElement
    {
        public RadItem HeaderElement { get; } = new RadItem();
    }

    /// <summary>One page: a panel whose header button the owner page view shows.</summary>
    public class RadPageViewPage : Panel
    {
        private string _title;

        public RadPageViewPage() { }
        public RadPageViewPage(string text) { Text = text; }

        public RadPageView Owner { get; internal set; }
        public SizeF ItemSize { get; set; }
        public string ToolTipText { get; set; }
        public string Description { get; set; }
        public string Title { get => _title; set => _title = value; }
        public Image Image { get; set; }

        [Browsable(true)]
        public override string Text
        {
            get => base.Text;
            set { base.Text = value; Owner?.RefreshHeaders(); }
        }
    }

    public class RadPageViewPageCollection : Collection<RadPageViewPage>
    {
        private readonly RadPageView _owner;

        internal RadPageViewPageCollection(RadPageView owner) { _owner = owner; }

        protected override void InsertItem(int index, RadPageViewPage item)
        {
            if (Contains(item)) return;
            base.InsertItem(index, item);
            _owner.OnPageInserted(item);
        }

        protected override void RemoveItem(int index)
        {
            var page = this[index];
            base.RemoveItem(index);
            _owner.OnPageRemoved(page);
        }

        protected override void ClearItems()
        {
            while (Count > 0) RemoveItem(Count - 1);
        }
    }

    /// <summary>
    /// A set of pages with a header button per page; one page is shown at a time. Pages come from
    /// Pages or from Controls.Add of a RadPageViewPage (designer code).
    /// </summary>
    public class RadPageView : Control, RadControl, ISupportInitialize
    {
        private RadElement _root;
        public string ThemeName { get; set; }
        public RadElement RootElement => _root ?? (_root = new RadElement { OwnerControl = this });
        public void BeginInit() { }
        public void EndInit() { }

        private readonly FlowLayoutPanel _header;
        private readonly ToolTip _toolTip = new ToolTip();
        private RadPageViewPage _selectedPage;
        private PageViewMode _viewMode;
        private bool _internalAdd;

        public event EventHandler SelectedPageChanged;
        public event EventHandler<RadPageViewCancelEventArgs> SelectedPageChanging;
        public event EventHandler<RadPageViewEventArgs> PageRemoved;
        public event EventHandler<RadPageViewEventArgs> PageAdded;

        public RadPageView()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true); // a page view may be given a transparent back colour
            Pages = new RadPageViewPageCollection(this);
            ViewElement = new RadPageViewNavigationViewElement();
            _header = new FlowLayoutPanel { Height = 28, WrapContents = false, AutoScroll = false, Padding = new Padding(2, 2, 2, 0) };
            _internalAdd = true;
            Controls.Add(_header);
            _internalAdd = false;
        }

        public RadPageViewPageCollection Pages { get; }
        public RadPageViewPage DefaultPage { get; set; }
        public RadPageViewElement ViewElement { get; }

        /// <summary>Kept; every mode shows the header buttons above the page.</summary>
        public PageViewMode ViewMode
        {
            get => _viewMode;
            // Only the value is stored, and ViewElement stays the same navigation element. In
            // Telerik, setting a new ViewMode replaces ViewElement with the element for that mode,
            // such as a strip, stack or outlook element.
            set => _viewMode = value;
        }

        public RadElement GetChildAt(int index) => index == 0 ? ViewElement : RootElement.GetChildAt(index);

        public RadPageViewPage SelectedPage
        {
            get => _selectedPage;
            set
            {
                if (value == _selectedPage || (value != null && !Pages.Contains(value))) return;
                var args = new RadPageViewCancelEventArgs(value);
                SelectedPageChanging?.Invoke(this, args);
                if (args.Cancel) return;
                _selectedPage = value;
                foreach (var page in Pages) page.Visible = page == value;
                RefreshHeaders();
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override ControlCollection CreateControlsInstance() => new PageControlCollection(this);

        private class PageControlCollection : ControlCollection
        {
            private readonly RadPageView _view;

            public PageControlCollection(RadPageView owner) : base(owner) { _view = owner; }

            public override void Add(Control value)
            {
                if (value is RadPageViewPage page && !_view._internalAdd)
                {
                    _view.Pages.Add(page);
                    return;
                }
                base.Add(value);
            }
        }

        internal void OnPageInserted(RadPageViewPage page)
        {
            page.Owner = this;
            _internalAdd = true;
            Controls.Add(page);
            _internalAdd = false;
            page.Visible = false;
            RefreshHeaders();
            PerformLayout();
            PageAdded?.Invoke(this, new RadPageViewEventArgs(page));
            if (_selectedPage == null) SelectedPage = page;
        }

        internal void OnPageRemoved(RadPageViewPage page)
        {
            Controls.Remove(page);
            page.Owner = null;
            if (_selectedPage == page)
            {
                _selectedPage = null;
                SelectedPage = Pages.FirstOrDefault();
            }
            RefreshHeaders();
            PageRemoved?.Invoke(this, new RadPageViewEventArgs(page));
        }

        internal void RefreshHeaders()
        {
            _header.SuspendLayout();
            _header.Controls.Clear();
            foreach (var page in Pages)
            {
                var p = page;
                var button = new Button { Text = p.Text, AutoSize = true, FlatStyle = FlatStyle.Flat, Margin = new Padding(1, 0, 1, 0) };
                button.FlatAppearance.BorderSize = p == _selectedPage ? 1 : 0;
                if (p == _selectedPage) button.Font = new Font(button.Font, FontStyle.Bold);
                button.Click += (s, e) => SelectedPage = p;
                if (!string.IsNullOrEmpty(p.ToolTipText)) _toolTip.SetToolTip(button, p.ToolTipText);
                _header.Controls.Add(button);
            }
            _header.ResumeLayout();
        }

        /// <summary>Designer code resumes layout without performing it: the pages are laid when shown.</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            _header.SetBounds(0, 0, ClientSize.Width, _header.Height);
            var area = new Rectangle(0, _header.Height, ClientSize.Width, Math.Max(0, ClientSize.Height - _header.Height));
            foreach (var page in Pages) page.Bounds = area;
        }
    }

    #endregion

    #region Split container

    public class SplitPanelSizeInfo
    {
        public SizeF AutoSizeScale { get; set; }
        public Size SplitterCorrection { get; set; }
        public Size AbsoluteSize { get; set; }
    }

    /// <summary>A panel of a split container; Collapsed hides it and gives its space to the others.</summary>
    public class SplitPanel : Panel, RadControl, ISupportInitialize
    {
        private RadElement _root;
        public string ThemeName { get; set; }
        public RadElement RootElement => _root ?? (_root = new RadElement { OwnerControl = this });
        public void BeginInit() { }
        public void EndInit() { }

        private bool _collapsed;

        /// <summary>True while the owning container sets the bounds.</summary>
        internal bool InContainerLayout { get; set; }

        public SplitPanelSizeInfo SizeInfo { get; } = new SplitPanelSizeInfo();

        /// <summary>A size set from outside the container becomes the panel's share of the space.</summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (!InContainerLayout) SizeInfo.AbsoluteSize = Size;
            base.OnSizeChanged(e);
        }

        public bool Collapsed
        {
            get => _collapsed;
            set
            {
                _collapsed = value;
                Visible = !value;
                Parent?.PerformLayout();
            }
        }
    }

    /// <summary>
    /// Lays its split panels side by side (Orientation Vertical: left to right; Horizontal: top to
    /// bottom), each keeping its share of the space in proportion to its designed size.
    /// </summary>
    public class RadSplitContainer : Panel, RadControl, ISupportInitialize
    {
        private RadElement _root;
        public string ThemeName { get; set; }
        public RadElement RootElement => _root ?? (_root = new RadElement { OwnerControl = this });
        public void BeginInit() { }
        public void EndInit() => PerformLayout();

        private Orientation _orientation = Orientation.Vertical;

        public Orientation Orientation
        {
            get => _orientation;
            set { _orientation = value; PerformLayout(); }
        }

        public int SplitterWidth { get; set; } = 4;
        public bool Collapsed { get; set; }

        public SplitPanel[] SplitPanels => Controls.OfType<SplitPanel>().ToArray();

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var panels = Controls.OfType<SplitPanel>().Where(p => !p.Collapsed).ToList();
            if (panels.Count == 0) return;
            bool leftToRight = _orientation == Orientation.Vertical;
            int total = (leftToRight ? ClientSize.Width : ClientSize.Height) - SplitterWidth * (panels.Count - 1);
            float weights = panels.Sum(p => Weight(p, leftToRight));
            int pos = 0;
            for (int i = 0; i < panels.Count; i++)
            {
                var p = panels[i];
                int size = i == panels.Count - 1
                    ? Math.Max(0, (leftToRight ? ClientSize.Width : ClientSize.Height) - pos)
                    : (int)(total * Weight(p, leftToRight) / weights);
                p.InContainerLayout = true;
                if (leftToRight) p.SetBounds(pos, 0, size, ClientSize.Height);
                else p.SetBounds(0, pos, ClientSize.Width, size);
                p.InContainerLayout = false;
                // The SplitterWidth gap between panels is left empty. Unlike Telerik, this stub
                // puts no splitter there, so the user cannot drag to resize the panels.
                pos += size + SplitterWidth;
            }
        }

        private static float Weight(SplitPanel panel, bool leftToRight)
        {
            var size = panel.SizeInfo.AbsoluteSize.IsEmpty ? panel.Size : panel.SizeInfo.AbsoluteSize;
            return Math.Max(1, leftToRight ? size.Width : size.Height);
        }
    }

    #endregion

    #region Panels

    public class PanelBorderElement : RadElement
    {
    }

    public class RadPanelElement : RadElement
    {
        public PanelBorderElement PanelBorder { get; } = new PanelBorderElement();
        public PanelBorderElement Border => PanelBorder;
    }

    public class RadScrollBarElement : RadElement
    {
        public int Width { get; set; } = SystemInformation.VerticalScrollBarWidth;
    }

    public class RadPanel : Panel, RadControl, ISupportInitialize
    {
        private RadElement _root;
        public string ThemeName { get; set; }
        public RadElement RootElement => _root ?? (_root = new RadElement { OwnerControl = this });
        public void BeginInit() { }
        public void EndInit() { }

        public RadPanelElement PanelElement { get; } = new RadPanelElement();
    }

    /// <summary>A scrolling panel: controls added to it go into its PanelContainer, which scrolls.</summary>
    public class RadScrollablePanel : Panel, RadControl, ISupportInitialize
    {
        private RadElement _root;
        public string ThemeName { get; set; }
        public RadElement RootElement => _root ?? (_root = new RadElement { OwnerControl = this });
        public void BeginInit() { }
        public void EndInit() { }

        public RadScrollablePanel()
        {
            PanelContainer = new ScrollablePanelContainer { Dock = DockStyle.Fill, AutoScroll = true };
            ((ScrollControlCollection)Controls).AddContainer(PanelContainer);
        }

        public ScrollablePanelContainer PanelContainer { get; }
        public RadPanelElement PanelElement { get; } = new RadPanelElement();
        public RadScrollBarElement VerticalScrollbar { get; } = new RadScrollBarElement();
        public RadScrollBarElement HorizontalScrollbar { get; } = new RadScrollBarElement();

        protected override ControlCollection CreateControlsInstance() => new ScrollControlCollection(this);

        private class ScrollControlCollection : ControlCollection
        {
            private readonly RadScrollablePanel _panel;

            public ScrollControlCollection(RadScrollablePanel owner) : base(owner) { _panel = owner; }

            internal void AddContainer(Control container) => base.Add(container);

            public override void Add(Control value)
            {
                if (value == _panel.PanelContainer) return;
                _panel.PanelContainer.Controls.Add(value);
            }

            public override void Remove(Control value)
            {
                if (_panel.PanelContainer.Controls.Contains(value)) _panel.PanelContainer.Controls.Remove(value);
                else base.Remove(value);
            }
        }
    }

    public class ScrollablePanelContainer : Panel
    {
    }

    public class RadGroupBox : GroupBox, RadControl, ISupportInitialize
    {
        private RadElement _root;
        public string ThemeName { get; set; }
        public RadElement RootElement => _root ?? (_root = new RadElement { OwnerControl = this });
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The caption; the same as Text.</summary>
        public string HeaderText
        {
            get => Text;
            set => Text = value;
        }
    }

    /// <summary>A line drawn across (Horizontal) or down (Vertical) the middle of the control.</summary>
    public class RadSeparator : Control, RadControl, ISupportInitialize
    {
        private RadElement _root;
        public string ThemeName { get; set; }
        public RadElement RootElement => _root ?? (_root = new RadElement { OwnerControl = this });
        public void BeginInit() { }
        public void EndInit() { }

        public RadSeparator()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public Orientation Orientation { get; set; } = Orientation.Horizontal;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(SystemColors.ControlDark))
            {
                if (Orientation == Orientation.Horizontal) e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
                else e.Graphics.DrawLine(pen, Width / 2, 0, Width / 2, Height);
            }
        }
    }

    #endregion
}
