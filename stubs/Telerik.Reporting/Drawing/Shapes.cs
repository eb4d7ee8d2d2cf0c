// Stand-in for the Telerik Reporting library (not available here): the line shape a Shape item draws.
namespace Telerik.Reporting.Drawing.Shapes
{
    /// <summary>Direction of a line: east-west, north-south, or a diagonal.</summary>
    public enum LineDirection
    {
        EW,
        NS,
        NWSE,
        NESW
    }

    /// <summary>A straight line across the item's box.</summary>
    public class LineShape
    {
        public LineShape(LineDirection direction)
        {
            Direction = direction;
        }

        public LineDirection Direction { get; }
    }
}
