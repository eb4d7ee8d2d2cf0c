// Stand-in for the Telerik Reporting library (not available here): the style of a report item,
// written from the project's calls. The stand-in's text output uses the alignment; the rest is kept
// for printing and for the project to read back.
using System.Drawing;

namespace Telerik.Reporting.Drawing
{
    public enum HorizontalAlign
    {
        Left,
        Center,
        Right,
        Justify
    }

    public enum VerticalAlign
    {
        Top,
        Middle,
        Bottom
    }

    public enum BorderType
    {
        None,
        Solid,
        Dashed,
        Dotted,
        Double
    }

    /// <summary>Font settings of a report item.</summary>
    public class Font
    {
        public string Name { get; set; } = "Arial";

        public Unit Size { get; set; } = Unit.Point(10);

        public bool Bold { get; set; }

        public bool Italic { get; set; }

        public bool Underline { get; set; }

        public bool Strikeout { get; set; }
    }

    /// <summary>Padding inside a report item.</summary>
    public class Padding
    {
        public Unit Left { get; set; } = Unit.Zero;

        public Unit Right { get; set; } = Unit.Zero;

        public Unit Top { get; set; } = Unit.Zero;

        public Unit Bottom { get; set; } = Unit.Zero;
    }

    /// <summary>Border line types, for all sides (Default) or per side.</summary>
    public class BorderStyle
    {
        public BorderType Default { get; set; }

        public BorderType Left { get; set; }

        public BorderType Right { get; set; }

        public BorderType Top { get; set; }

        public BorderType Bottom { get; set; }
    }

    /// <summary>Border widths, for all sides (Default) or per side.</summary>
    public class BorderWidth
    {
        public Unit Default { get; set; } = Unit.Point(1);

        public Unit Left { get; set; } = Unit.Point(1);

        public Unit Right { get; set; } = Unit.Point(1);

        public Unit Top { get; set; } = Unit.Point(1);

        public Unit Bottom { get; set; } = Unit.Point(1);
    }

    /// <summary>The look of a report item.</summary>
    public class Style
    {
        public Font Font { get; } = new Font();

        public Color Color { get; set; } = Color.Black;

        public Color BackgroundColor { get; set; } = Color.Transparent;

        public HorizontalAlign TextAlign { get; set; }

        public VerticalAlign VerticalAlign { get; set; }

        public Padding Padding { get; } = new Padding();

        public Unit LineWidth { get; set; } = Unit.Point(1);

        public BorderStyle BorderStyle { get; } = new BorderStyle();

        public BorderWidth BorderWidth { get; } = new BorderWidth();
    }
}
