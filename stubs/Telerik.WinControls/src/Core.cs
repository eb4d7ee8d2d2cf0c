// Stand-in for the core of Telerik UI for WinForms (Telerik.WinControls): the element model (RadElement,
// RadItem), the RadControl contract every control implements, the shared enumerations and the theme
// registry. Built on System.Windows.Forms; written from the project's own callers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    /// <summary>What every control of the suite offers: a theme name and a root element.</summary>
    public interface RadControl
    {
        string ThemeName { get; set; }
        RadElement RootElement { get; }
    }

    public enum DisplayStyle { None, Text, Image, ImageAndText }

    public enum ElementVisibility { Visible, Hidden, Collapsed }

    public enum BorderBoxStyle { SingleBorder, FourBorders, OuterInnerBorders }

    public enum ProgressOrientation { Top, Bottom, Left, Right }

    public enum RadMessageIcon { None, Info, Question, Exclamation, Error }

    /// <summary>
    /// A visual element. Elements are not controls: a control or an owner element renders them. The
    /// layout properties are kept; the ones the WinForms rendering knows are passed to the owner control.
    /// </summary>
    public class RadElement
    {
        private ElementVisibility _visibility;
        private Color _backColor = Color.Empty;

        public RadElement()
        {
            Children = new RadElementCollection(this);
        }

        /// <summary>The control this element is the root of, if any.</summary>
        internal Control OwnerControl { get; set; }

        public RadElement Parent { get; internal set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public RadElementCollection Children { get; }
        public Padding Padding { get; set; }
        public Padding Margin { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public Rectangle ControlBounds { get; set; }
        public bool StretchHorizontally { get; set; } = true;
        public bool StretchVertically { get; set; } = true;
        public bool EnableBorderHighlight { get; set; }
        public bool EnableFocusBorder { get; set; }
        public bool ApplyShapeToControl { get; set; }
        public bool AutoSize { get; set; } = true;
        public bool UseCompatibleTextRendering { get; set; }
        public System.Drawing.Text.TextRenderingHint TextRenderingHint { get; set; }
        public System.Drawing.Text.TextRenderingHint DisabledTextRenderingHint { get; set; }
        public ContentAlignment Alignment { get; set; }
        public double Opacity { get; set; } = 1d;
        public bool DrawBorder { get; set; }
        public bool DrawFill { get; set; }
        public Color BackColor2 { get; set; }
        public Color BackColor3 { get; set; }
        public Color BackColor4 { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }

        public Color BackColor
        {
            get => _backColor;
            set
            {
                _backColor = value;
                if (OwnerControl != null) OwnerControl.BackColor = value;
                OnVisualChanged();
            }
        }

        public virtual ElementVisibility Visibility
        {
            get => _visibility;
            set
            {
                _visibility = value;
                if (OwnerControl != null) OwnerControl.Visible = value == ElementVisibility.Visible;
                OnVisualChanged();
            }
        }

        public RadElement GetChildAt(int index) => Children[index];

        /// <summary>Called when a rendered property changes; renderers refresh their controls.</summary>
        protected internal virtual void OnVisualChanged()
        {
        }
    }

    public class RadElementCollection : Collection<RadElement>
    {
        private readonly RadElement _owner;

        public RadElementCollection(RadElement owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, RadElement item)
        {
            item.Parent = _owner;
            base.InsertItem(index, item);
        }
    }

    /// <summary>
    /// An element that can be clicked: buttons, menu items, ribbon tabs and command bar buttons all
    /// derive from it. A renderer shows it through a WinForms control or tool strip item.
    /// </summary>
    public class RadItem : RadElement
    {
        private string _text = string.Empty;
        private bool _enabled = true;
        private Image _image;
        private string _toolTipText;

        public event EventHandler Click;

        /// <summary>Raised after Text, Enabled, Image, ToolTipText or Visibility change.</summary>
        public event EventHandler VisualChanged;

        public virtual string Text
        {
            get => _text;
            set { _text = value ?? string.Empty; OnVisualChanged(); }
        }

        public virtual bool Enabled
        {
            get => _enabled;
            set { _enabled = value; OnVisualChanged(); }
        }

        public virtual Image Image
        {
            get => _image;
            set { _image = value; OnVisualChanged(); }
        }

        public string ToolTipText
        {
            get => _toolTipText;
            set { _toolTipText = value; OnVisualChanged(); }
        }

        public Image SmallImage { get; set; }
        public DisplayStyle DisplayStyle { get; set; } = DisplayStyle.ImageAndText;
        public ContentAlignment ImageAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public TextImageRelation TextImageRelation { get; set; } = TextImageRelation.ImageBeforeText;
        public bool TextWrap { get; set; }
        public bool ShowBorder { get; set; } = true;
        public bool AutoEllipsis { get; set; }
        public bool UseMnemonic { get; set; } = true;
        public string DisplayName { get; set; }

        public void PerformClick() => OnClick(EventArgs.Empty);

        protected virtual void OnClick(EventArgs e)
        {
            if (Enabled) Click?.Invoke(this, e);
        }

        protected internal override void OnVisualChanged()
        {
            VisualChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A list of items that tells its owner when it changes, so the owner can render again.</summary>
    public class RadItemOwnerCollection : Collection<RadItem>
    {
        public event EventHandler CollectionChanged;

        public void AddRange(params RadItem[] items)
        {
            foreach (var item in items) Add(item);
        }

        protected override void InsertItem(int index, RadItem item)
        {
            base.InsertItem(index, item);
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    #region Themes

    /// <summary>
    /// Base of a theme component. A theme is a named style sheet; LoadResource reads it from an
    /// assembly's embedded resources and keeps its text in the ThemeRepository.
    /// </summary>
    public abstract class RadThemeComponentBase : Component
    {
        public abstract string ThemeName { get; }

        public abstract void Load();

        /// <summary>True while hosted by a designer.</summary>
        protected bool IsDesignMode => Site != null && Site.DesignMode;

        /// <summary>The style sheet text last loaded for this theme.</summary>
        public string ThemeContent { get; private set; }

        protected void LoadResource(Assembly assembly, string resourcePath)
        {
            using (var stream = assembly.GetManifestResourceStream(resourcePath))
            {
                if (stream == null)
                {
                    throw new FileNotFoundException("Theme resource not found in " + assembly.GetName().Name, resourcePath);
                }
                using (var reader = new StreamReader(stream))
                {
                    ThemeContent = reader.ReadToEnd();
                }
            }
            ThemeRepository.SetLoaded(this);
        }
    }

    /// <summary>Registry of the themes the application knows.</summary>
    public static class ThemeRepository
    {
        private static readonly Dictionary<string, RadThemeComponentBase> Themes = new Dictionary<string, RadThemeComponentBase>();
        private static readonly HashSet<string> Loaded = new HashSet<string>();

        public static void RegisterTheme(RadThemeComponentBase theme)
        {
            lock (Themes)
            {
                Themes[theme.ThemeName] = theme;
            }
            // A theme registered after it was chosen for the application is loaded now.
            if (theme.ThemeName == ThemeResolutionService.ApplicationThemeName && !Loaded.Contains(theme.ThemeName)) theme.Load();
        }

        public static IEnumerable<string> AvailableThemeNames
        {
            get { lock (Themes) return new List<string>(Themes.Keys); }
        }

        /// <summary>Returns the registered theme of that name, loading it on first use.</summary>
        public static RadThemeComponentBase FindTheme(string themeName)
        {
            RadThemeComponentBase theme;
            lock (Themes)
            {
                if (themeName == null || !Themes.TryGetValue(themeName, out theme)) return null;
            }
            if (!Loaded.Contains(themeName)) theme.Load();
            return theme;
        }

        internal static void SetLoaded(RadThemeComponentBase theme)
        {
            lock (Themes) Loaded.Add(theme.ThemeName);
        }
    }

    /// <summary>Holds the theme applied to controls that name none.</summary>
    public static class ThemeResolutionService
    {
        private static string _applicationThemeName;

        public static string ApplicationThemeName
        {
            get => _applicationThemeName;
            set
            {
                _applicationThemeName = value;
                ThemeRepository.FindTheme(value);
            }
        }
    }

    #endregion
}

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On, Indeterminate }

    public enum WaitingBarStyles { Indeterminate, Throbber, Dash, LineRing, DotsLine }

    public enum ImageScaling { None, SizeToFit }
}

namespace Telerik.WinControls.Layouts
{
    using System.Windows.Forms;

    /// <summary>A flow panel that sizes itself to its content; lays out ribbon groups and their buttons.</summary>
    public class WrapLayoutPanel : FlowLayoutPanel
    {
        public WrapLayoutPanel()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            WrapContents = false;
            Margin = new Padding(0);
            Padding = new Padding(0);
        }
    }
}
