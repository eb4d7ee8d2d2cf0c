// Stand-in for the Telerik Reporting library (not available here): report items and sections,
// written from the project's calls. Items only hold their settings; Processing turns them into text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Telerik.Reporting.Drawing;

namespace Telerik.Reporting
{
    /// <summary>
    ///     Base of every report item and section: name, place, size, style, child items and bindings.
    /// </summary>
    public class ReportItemBase
    {
        public ReportItemBase()
        {
            Items = new ItemCollection(this);
        }

        public string Name { get; set; } = string.Empty;

        public ReportItemBase Parent { get; internal set; }

        public ItemCollection Items { get; }

        public bool Visible { get; set; } = true;

        public PointU Location { get; set; } = new PointU(Unit.Zero, Unit.Zero);

        public Unit Width { get; set; } = Unit.Inch(1);

        public Unit Height { get; set; } = Unit.Inch(0.2);

        public SizeU Size
        {
            get => new SizeU(Width, Height);
            set
            {
                Width = value.Width;
                Height = value.Height;
            }
        }

        public Style Style { get; } = new Style();

        public BindingCollection Bindings { get; } = new BindingCollection();

        public override string ToString() => $"{GetType().Name} {Name}";
    }

    /// <summary>
    ///     The child items of a report item.
    /// </summary>
    public class ItemCollection : IEnumerable<ReportItemBase>
    {
        private readonly List<ReportItemBase> _items = new List<ReportItemBase>();
        private readonly ReportItemBase _owner;

        internal ItemCollection(ReportItemBase owner)
        {
            _owner = owner;
        }

        public int Count => _items.Count;

        public ReportItemBase this[int index] => _items[index];

        public void Add(ReportItemBase item)
        {
            if (item == null || _items.Contains(item))
                return;
            item.Parent = _owner;
            _items.Add(item);
        }

        public void AddRange(ReportItemBase[] items)
        {
            foreach (var item in items)
                Add(item);
        }

        public bool Remove(ReportItemBase item)
        {
            if (!_items.Remove(item))
                return false;
            item.Parent = null;
            return true;
        }

        public bool Contains(ReportItemBase item) => _items.Contains(item);

        /// <summary>Items with the given name, searching child items too when recursive.</summary>
        public ReportItemBase[] Find(string name, bool recursive)
        {
            return Walk(recursive).Where(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase)).ToArray();
        }

        /// <summary>Items of the given type or a type derived from it, searching child items too when recursive.</summary>
        public ReportItemBase[] Find(Type type, bool recursive)
        {
            return Walk(recursive).Where(type.IsInstanceOfType).ToArray();
        }

        private IEnumerable<ReportItemBase> Walk(bool recursive)
        {
            foreach (var item in _items)
            {
                yield return item;
                if (!recursive)
                    continue;
                foreach (var child in item.Items.Walk(true))
                    yield return child;
            }
        }

        public IEnumerator<ReportItemBase> GetEnumerator() => _items.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Binds an item property (Visible, Left...) to an expression evaluated per data row.</summary>
    public class Binding
    {
        public Binding()
        {
        }

        public Binding(string propertyPath, string expression)
        {
            PropertyPath = propertyPath;
            Expression = expression;
        }

        public string PropertyPath { get; set; }

        public string Expression { get; set; }
    }

    /// <summary>The bindings of a report item.</summary>
    public class BindingCollection : List<Binding>
    {
    }

    #region Sections

    /// <summary>Base of the report's sections.</summary>
    public abstract class SectionBase : ReportItemBase
    {
        public bool CanShrink { get; set; }

        public bool KeepTogether { get; set; } = true;
    }

    /// <summary>Printed once for every data row.</summary>
    public class DetailSection : SectionBase
    {
    }

    /// <summary>Printed once before all data.</summary>
    public class ReportHeaderSection : SectionBase
    {
    }

    /// <summary>Printed once after all data.</summary>
    public class ReportFooterSection : SectionBase
    {
    }

    /// <summary>Printed at the top of every page.</summary>
    public class PageHeaderSection : SectionBase
    {
    }

    /// <summary>Printed at the bottom of every page.</summary>
    public class PageFooterSection : SectionBase
    {
    }

    /// <summary>Printed before each group of rows.</summary>
    public class GroupHeaderSection : SectionBase
    {
        public bool PrintOnEveryPage { get; set; }
    }

    /// <summary>Printed after each group of rows.</summary>
    public class GroupFooterSection : SectionBase
    {
    }

    #endregion

    #region Items

    /// <summary>Base of the items that show text.</summary>
    public abstract class TextItemBase : ReportItemBase
    {
        /// <summary>A literal text, or an expression when it starts with '='.</summary>
        public string Value { get; set; } = string.Empty;

        public bool CanGrow { get; set; } = true;

        public bool CanShrink { get; set; }
    }

    /// <summary>Shows the value of a literal or expression.</summary>
    public class TextBox : TextItemBase
    {
    }

    /// <summary>Shows a value that may hold HTML markup; the stand-in shows its text.</summary>
    public class HtmlTextBox : TextItemBase
    {
    }

    /// <summary>How a picture fits its box.</summary>
    public enum ImageSizeMode
    {
        AutoSize,
        Center,
        Normal,
        ScaleProportional,
        Stretch
    }

    /// <summary>Shows an image (bytes or System.Drawing.Image) from a literal or expression.</summary>
    public class PictureBox : ReportItemBase
    {
        public object Value { get; set; }

        public string MimeType { get; set; } = string.Empty;

        public ImageSizeMode Sizing { get; set; } = ImageSizeMode.ScaleProportional;
    }

    /// <summary>Draws a shape such as a line.</summary>
    public class Shape : ReportItemBase
    {
        public object ShapeType { get; set; }
    }

    /// <summary>Holds other items, placed relative to itself.</summary>
    public class Panel : ReportItemBase
    {
    }

    #endregion
}
