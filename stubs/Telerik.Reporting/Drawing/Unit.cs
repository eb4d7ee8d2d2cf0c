// Stand-in for the Telerik Reporting library (not available here): lengths with a unit, and the
// point, size and margin types built from them, written from the project's calls.
using System;
using System.Globalization;

namespace Telerik.Reporting.Drawing
{
    /// <summary>Units a length can be given in.</summary>
    public enum UnitType
    {
        Pixel,
        Point,
        Pica,
        Inch,
        Mm,
        Cm
    }

    /// <summary>
    ///     A length in a unit. Pixels are taken at 96 per inch.
    /// </summary>
    public struct Unit : IEquatable<Unit>
    {
        public Unit(double value, UnitType type)
        {
            Value = value;
            Type = type;
        }

        public double Value { get; }

        public UnitType Type { get; }

        public static Unit Zero => new Unit(0, UnitType.Inch);

        public static Unit Inch(double value) => new Unit(value, UnitType.Inch);

        public static Unit Point(double value) => new Unit(value, UnitType.Point);

        /// <summary>How many of this unit make one inch.</summary>
        private static double PerInch(UnitType type)
        {
            switch (type)
            {
                case UnitType.Pixel: return 96;
                case UnitType.Point: return 72;
                case UnitType.Pica: return 6;
                case UnitType.Mm: return 25.4;
                case UnitType.Cm: return 2.54;
                default: return 1;
            }
        }

        /// <summary>The same length in another unit.</summary>
        public Unit ChangeType(UnitType type)
        {
            return type == Type ? this : new Unit(Value / PerInch(Type) * PerInch(type), type);
        }

        internal double Inches => Value / PerInch(Type);

        public static Unit operator -(Unit a, Unit b) => new Unit(a.Value - b.ChangeType(a.Type).Value, a.Type);

        public static Unit operator /(Unit a, double divisor) => new Unit(a.Value / divisor, a.Type);

        public static bool operator ==(Unit a, Unit b) => a.Equals(b);

        public static bool operator !=(Unit a, Unit b) => !a.Equals(b);

        public bool Equals(Unit other) => Math.Abs(Inches - other.Inches) < 1e-9;

        public override bool Equals(object obj) => obj is Unit other && Equals(other);

        public override int GetHashCode() => Math.Round(Inches, 6).GetHashCode();

        public override string ToString()
        {
            string suffix;
            switch (Type)
            {
                case UnitType.Pixel: suffix = "px"; break;
                case UnitType.Point: suffix = "pt"; break;
                case UnitType.Pica: suffix = "pc"; break;
                case UnitType.Mm: suffix = "mm"; break;
                case UnitType.Cm: suffix = "cm"; break;
                default: suffix = "in"; break;
            }
            return Value.ToString(CultureInfo.InvariantCulture) + suffix;
        }
    }

    /// <summary>A position given in units.</summary>
    public struct PointU
    {
        public PointU(Unit x, Unit y)
        {
            X = x;
            Y = y;
        }

        public Unit X { get; set; }

        public Unit Y { get; set; }
    }

    /// <summary>A size given in units.</summary>
    public struct SizeU
    {
        public SizeU(Unit width, Unit height)
        {
            Width = width;
            Height = height;
        }

        public Unit Width { get; set; }

        public Unit Height { get; set; }
    }

    /// <summary>Page margins given in units.</summary>
    public class MarginsU
    {
        public MarginsU()
            : this(Unit.Zero, Unit.Zero, Unit.Zero, Unit.Zero)
        {
        }

        public MarginsU(Unit left, Unit right, Unit top, Unit bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public Unit Left { get; set; }

        public Unit Right { get; set; }

        public Unit Top { get; set; }

        public Unit Bottom { get; set; }
    }
}
