// Stand-in for the form and ribbon types of Telerik UI for WinForms (RadForm, RadRibbonBar, RibbonTab,
// ribbon groups and button elements, the backstage view, the status strip and the control spy).
// Built on System.Windows.Forms: the ribbon shows one button per tab and renders the selected tab's
// groups and buttons as WinForms buttons that raise the elements' Click.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Layouts;

namespace Telerik.WinControls.UI
{
    /// <summary>The application's form base: a WinForms Form with a theme name and a root element.</summary>
    public class RadForm : Form, RadControl, ISupportInitialize
    {
        private RadElement _root;
        /// <summary>
        /// ThemeName is only stored in this stub and no theme is ever applied, unlike the library.
        /// The same holds for the other controls here.
        /// </summary>
        public string ThemeName { get; set; }
        public RadElement RootElement => _root ?? (_root = new RadElement { OwnerControl = this });
        public virtual void BeginInit() { }
        public virtual void EndInit() { }

        public RadRibbonFormBehavior FormBehavior { get; set; }
        public ImageScaling IconScaling { get; set; }
        protected bool IsDesignMode => Site != null && Site.DesignMode;
    }

    /// <summary>Ties a form to a ribbon look; kept for the designer, the form draws its own frame.</summary>
    public class RadRibbonFormBehavior
    {
        public Form Form { get; set; }
    }

    public class CommandTabSelectingEventArgs : CancelEventArgs
    {
        public CommandTabSelectingEventArgs(RibbonTab tab)
        {
            CommandTab = tab;
        }

        public RibbonTab CommandTab { get; }
    }

    public delegate void CommandTabSelectingEventHandler(object sender, CommandTabSelectingEventArgs args);

    /// <summary>A page header of a page view or ribbon.</summary>
    public class RadPageViewItem : RadItem
    {
    }

    /// <summary>A ribbon tab: holds ribbon groups; selecting it shows them.</summary>
    public class RibbonTab : RadPageViewItem
    {
        private bool _isSelected;

        public RibbonTab()
        {
            Items = new RadItemOwnerCollection();
            Items.CollectionChanged += (s, e) => Owner?.OnTabItemsChanged(this);
        }

        internal RadRibbonBar Owner { get; set; }

        public RadItemOwnerCollection Items { get; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (Owner != null && value)
                {
                    Owner.SelectTab(this);
                }
                else
                {
                    _isSelected = value;
                }
            }
        }

        internal void SetSelected(bool value) => _isSelected = value;
    }

    /// <summary>A titled group of ribbon items.</summary>
    public class RadRibbonBarGroup : RadItem
    {
        public RadItemOwnerCollection Items { get; } = new RadItemOwnerCollection();
        public Orientation Orientation { get; set; } = Orientation.Horizontal;
    }

    /// <summary>A stack of ribbon items inside a group.</summary>
    public class RadRibbonBarButtonGroup : RadItem
    {
        public RadItemOwnerCollection Items { get; } = new RadItemOwnerCollection();
        public Orientation Orientation { get; set; } = Orientation.Horizontal;
    }

    public class RadButtonElement : RadItem
    {
        public RadButtonElement()
        {
        }

        public RadButtonElement(string text)
        {
            Text = text;
        }
    }

    public class RadToggleButtonElement : RadButtonElement
    {
        private ToggleState _toggleState;

        public event EventHandler ToggleStateChanged;

        public ToggleState ToggleState
        {
            get => _toggleState;
            set
            {
                if (_toggleState == value) return;
                _toggleState = value;
                OnVisualChanged();
                ToggleStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool IsChecked
        {
            get => ToggleState == ToggleState.On;
            set => ToggleState = value ? ToggleState.On : ToggleState.Off;
        }

        protected override void OnClick(EventArgs e)
        {
            if (!Enabled) return;
            ToggleState = ToggleState == ToggleState.On ? ToggleState.Off : ToggleState.On;
            base.OnClick(e);
        }
    }

    /// <summary>
    /// Items are never shown in this stub. The ribbon draws this element as a plain button that
    /// only raises Click, whereas the library opens a drop-down menu of these items.
    /// </summary>
    public class RadDropDownButtonElement : RadButtonElement
    {
        public RadItemOwnerCollection Items { get; } = new RadItemOwnerCollection();
    }

    /// <summary>The application-menu page of a ribbon; kept hidden, the ribbon has no application button.</summary>
    public class RadRibbonBarBackstageView : Control, RadControl, ISupportInitialize
    {
        private RadElement _root;
        public string ThemeName { get; set; }
        public RadElement RootElement => _root ?? (_root = new RadElement { OwnerControl = this });
        public void BeginInit() { }
        public void EndInit() { }

        public RadRibbonBarBackstageView()
        {
            Visible = false;
        }

        public bool EnableKeyMap { get; set; }
        public object SelectedItem { get; set; }
    }

    public class RadRibbonBarElement : RadElement
    {
        public RadElement ApplicationButtonElement { get; } = new RadElement();
        public RibbonTabStripElement TabStripElement { get; internal set; }
    }

    public class RibbonTabStripElement : RadElement
    {
        private readonly RadRibbonBar _owner;

        internal RibbonTabStripElement(RadRibbonBar owner)
        {
            _owner = owner;
        }

        public RadPageViewItem SelectedItem
        {
            get => _owner.SelectedCommandTab;
            set
            {
                if (value is RibbonTab tab) _owner.SelectTab(tab);
            }
        }
    }

    /// <summary>
    /// The ribbon: a row of tab buttons over the selected tab's groups. Groups show their title under
    /// their items; button elements show as WinForms buttons and raise Click.
    /// </summary>
    public class RadRibbonBar : Panel, RadControl, ISupportInitialize
    {
        private RadElement _root;
        public string ThemeName { get; set; }
        public RadElement RootElement => _root ?? (_root = new RadElement { OwnerControl = this });
        public void BeginInit() { }
        public void EndInit() => RenderTabs();

        private readonly FlowLayoutPanel _tabStrip;
        private readonly FlowLayoutPanel _content;
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly List<Action> _detach = new List<Action>();
        private readonly List<Action> _detachTabs = new List<Action>();
        private readonly Dictionary<RibbonTab, Button> _tabButtons = new Dictionary<RibbonTab, Button>();

        public event CommandTabSelectingEventHandler CommandTabSelecting;
        public event EventHandler CommandTabSelected;

        public RadRibbonBar()
        {
            RibbonBarElement = new RadRibbonBarElement();
            RibbonBarElement.TabStripElement = new RibbonTabStripElement(this);
            CommandTabs = new RadItemOwnerCollection();
            CommandTabs.CollectionChanged += (s, e) => RenderTabs();

            _content = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true, Padding = new Padding(2) };
            _tabStrip = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 26, WrapContents = false, Padding = new Padding(2, 2, 2, 0) };
            Controls.Add(_content);
            Controls.Add(_tabStrip);
            Dock = DockStyle.Top; // as Telerik's ribbon: a form's other docked controls and MDI windows start below it
        }

        public RadRibbonBarElement RibbonBarElement { get; }
        public RadItemOwnerCollection CommandTabs { get; }
        public RibbonTab SelectedCommandTab { get; private set; }
        public RadRibbonBarBackstageView BackstageControl { get; set; }
        /// <summary>
        /// StartButtonImage and BackstageControl are only stored here. Nothing draws the image or
        /// opens the backstage view, whereas the library shows both through its application button.
        /// </summary>
        public Image StartButtonImage { get; set; }

        /// <summary>Selects a tab unless a CommandTabSelecting handler cancels.</summary>
        internal void SelectTab(RibbonTab tab)
        {
            if (tab == null || tab == SelectedCommandTab) return;
            var args = new CommandTabSelectingEventArgs(tab);
            CommandTabSelecting?.Invoke(this, args);
            if (args.Cancel) return;

            foreach (var t in CommandTabs.OfType<RibbonTab>()) t.SetSelected(t == tab);
            SelectedCommandTab = tab;
            foreach (var pair in _tabButtons)
            {
                pair.Value.BackColor = pair.Key == tab ? SystemColors.ControlLightLight : SystemColors.Control;
                pair.Value.Font = new Font(pair.Value.Font, pair.Key == tab ? FontStyle.Bold : FontStyle.Regular);
            }
            RenderContent();
            CommandTabSelected?.Invoke(this, EventArgs.Empty);
        }

        internal void OnTabItemsChanged(RibbonTab tab)
        {
            if (tab == SelectedCommandTab) RenderContent();
        }

        private void RenderTabs()
        {
            foreach (var detach in _detachTabs) detach();
            _detachTabs.Clear();
            foreach (Control c in _tabStrip.Controls.Cast<Control>().ToList()) c.Dispose();
            _tabStrip.Controls.Clear();
            _tabButtons.Clear();
            RibbonTab toSelect = null;
            foreach (var tab in CommandTabs.OfType<RibbonTab>())
            {
                tab.Owner = this;
                var button = new Button { Text = tab.Text, AutoSize = true, FlatStyle = FlatStyle.Flat, Margin = new Padding(1, 0, 1, 0), Tag = tab };
                button.FlatAppearance.BorderSize = 0;
                button.Click += (s, e) => { SelectTab(tab); tab.PerformClick(); };
                void Refresh(object s, EventArgs e)
                {
                    button.Text = tab.Text;
                    button.Enabled = tab.Enabled;
                    button.Visible = tab.Visibility == ElementVisibility.Visible;
                }
                tab.VisualChanged += Refresh;
                _detachTabs.Add(() => tab.VisualChanged -= Refresh);
                Refresh(null, EventArgs.Empty);
                _tabButtons[tab] = button;
                _tabStrip.Controls.Add(button);
                if (tab.IsSelected && toSelect == null) toSelect = tab;
            }
            if (toSelect != null && SelectedCommandTab == null) SelectTab(toSelect);
        }

        private void RenderContent()
        {
            foreach (var detach in _detach) detach();
            _detach.Clear();
            _content.SuspendLayout();
            foreach (Control c in _content.Controls.Cast<Control>().ToList()) c.Dispose();
            _content.Controls.Clear();
            if (SelectedCommandTab != null)
            {
                foreach (var item in SelectedCommandTab.Items)
                {
                    _content.Controls.Add(RenderItem(item));
                }
            }
            _content.ResumeLayout(true);
        }

        private Control RenderItem(RadItem item)
        {
            Control control;
            switch (item)
            {
                case RadRibbonBarGroup group:
                    control = RenderGroup(group);
                    break;
                case RadRibbonBarButtonGroup buttonGroup:
                    control = RenderStack(buttonGroup.Items, buttonGroup.Orientation);
                    break;
                case RadToggleButtonElement toggle:
                    var check = new CheckBox { Appearance = Appearance.Button, AutoSize = true };
                    check.Click += (s, e) => toggle.PerformClick();
                    control = check;
                    break;
                default:
                    var button = new Button { AutoSize = true, FlatStyle = FlatStyle.Flat };
                    button.FlatAppearance.BorderSize = 0;
                    button.Click += (s, e) => item.PerformClick();
                    control = button;
                    break;
            }

            void Refresh(object s, EventArgs e)
            {
                control.Visible = item.Visibility == ElementVisibility.Visible;
                control.Enabled = item.Enabled;
                if (control is ButtonBase b)
                {
                    b.Text = item.DisplayStyle == DisplayStyle.Image ? string.Empty : HtmlLikeText.ToPlain(item.Text);
                    b.Image = item.DisplayStyle == DisplayStyle.Text ? null : item.Image;
                    b.TextImageRelation = item.TextImageRelation;
                    b.TextAlign = item.TextAlignment;
                    b.ImageAlign = item.ImageAlignment;
                    _toolTip.SetToolTip(b, item.ToolTipText ?? (item.DisplayStyle == DisplayStyle.Image ? item.Text : null));
                    if (b is CheckBox cb && item is RadToggleButtonElement t) cb.Checked = t.IsChecked;
                }
            }
            item.VisualChanged += Refresh;
            _detach.Add(() => item.VisualChanged -= Refresh);
            Refresh(null, EventArgs.Empty);
            control.Name = item.Name;
            return control;
        }

        private Control RenderGroup(RadRibbonBarGroup group)
        {
            // A top-down flow, not a table: Mono sizes a table column that holds a flow with a
            // hidden item to the whole ribbon's width.
            var frame = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, FlowDirection = FlowDirection.TopDown, WrapContents = false, Margin = new Padding(2, 0, 2, 0) };
            frame.Controls.Add(RenderStack(group.Items, group.Orientation));
            var title = new Label { Text = group.Text, AutoSize = true, Anchor = AnchorStyles.None, ForeColor = SystemColors.GrayText };
            frame.Controls.Add(title);
            EventHandler onItems = (s, e) => { if (SelectedCommandTab != null) RenderContent(); };
            group.Items.CollectionChanged += onItems;
            _detach.Add(() => group.Items.CollectionChanged -= onItems);
            return frame;
        }

        private Control RenderStack(IEnumerable<RadItem> items, Orientation orientation)
        {
            var panel = new WrapLayoutPanel { FlowDirection = orientation == Orientation.Vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight };
            foreach (var child in items) panel.Controls.Add(RenderItem(child));
            return panel;
        }
    }

    /// <summary>
    /// This derives from the WinForms StatusStrip, so its Items hold ToolStripItems, unlike the
    /// library's status strip, whose items are RadItems.
    /// </summary>
    public class RadStatusStrip : StatusStrip, RadControl, ISupportInitialize
    {
        private RadElement _root;
        public string ThemeName { get; set; }
        public RadElement RootElement => _root ?? (_root = new RadElement { OwnerControl = this });
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Telerik.WinControls.RadControlSpy
{
    /// <summary>A window listing the open forms' control trees with each control's type, name and bounds.</summary>
    public class RadControlSpyForm : Form
    {
        private readonly TreeView _tree = new TreeView { Dock = DockStyle.Fill };

        /// <summary>
        /// This shows only the WinForms control tree with type, name and bounds. The library's spy
        /// also shows each control's element tree and its properties.
        /// </summary>
        public RadControlSpyForm()
        {
            Text = "Control Spy";
            Size = new Size(500, 600);
            Controls.Add(_tree);
            var refresh = new Button { Text = "Refresh", Dock = DockStyle.Bottom };
            refresh.Click += (s, e) => Fill();
            Controls.Add(refresh);
            Load += (s, e) => Fill();
        }

        private void Fill()
        {
            _tree.BeginUpdate();
            _tree.Nodes.Clear();
            foreach (Form form in Application.OpenForms)
            {
                if (form == this) continue;
                _tree.Nodes.Add(CreateNode(form));
            }
            _tree.EndUpdate();
        }

        private static TreeNode CreateNode(Control control)
        {
            var node = new TreeNode($"{control.GetType().Name} '{control.Name}' {control.Bounds}");
            foreach (Control child in control.Controls) node.Nodes.Add(CreateNode(child));
            return node;
        }
    }
}
