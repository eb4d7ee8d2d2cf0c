/*
 * Describes one page or label-sheet layout. Formats are read through sp_RPT_GetReportFormats with
 * a pvLabel_Type_Id parameter, or one at a time through sp_RPT_GetReportFormat with pvFormat_Id.
 * No update procedure is declared, and the collection is marked cachable, unlike the editable
 * lists. The stored sizes are doubles in whatever FormatUnits names; the Calc properties wrap each
 * one in a Telerik Reporting Unit through ToUnit, so a report can be laid out without converting
 * numbers itself. The ISystemListRecordDto members let formats fill a pick list by FormatName and
 * FormatId.
 */
using System.ComponentModel;
using System.Drawing.Printing;
using Telerik.Reporting.Drawing;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Reports
{
    /// <summary>
    /// A page or label layout: paper, margins, label size, gaps and how many labels go across and down.
    /// Sizes are in FormatUnits (in, mm or cm); the Calc properties turn them into report units.
    /// </summary>
    [StoredProcedureGetMultiple("sp_RPT_GetReportFormats", "pvLabel_Type_Id")]
    [StoredProcedureGetSingle("sp_RPT_GetReportFormat", "pvFormat_Id")]
    [CachableCollection(true)]
    public class ReportFormatDto : DtoBase, ISystemListRecordDto
    {
        #region Properties

        private int _formatId;
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int FormatId
        {
            get => _formatId;
            set => SetValue(ref _formatId, value);
        }

        private string _formatName;
        [DbColumn("format_name")]
        [DisplayName("Format")]
        public string FormatName
        {
            get => _formatName;
            set => SetValue(ref _formatName, value);
        }

        private int _labelTypeId;
        /// <summary>
        /// 10 labels, 11 business cards, 12 post cards; 0 for page formats.
        /// </summary>
        [DbColumn("label_type_id")]
        [Browsable(false)]
        public int LabelTypeId
        {
            get => _labelTypeId;
            set => SetValue(ref _labelTypeId, value);
        }

        private string _formatUnits;
        /// <summary>
        /// in, mm or cm.
        /// </summary>
        [DbColumn("format_units")]
        [Browsable(false)]
        public string FormatUnits
        {
            get => _formatUnits;
            set => SetValue(ref _formatUnits, value);
        }

        private string _paperKind;
        /// <summary>
        /// LTR or A4.
        /// </summary>
        [DbColumn("paper_kind")]
        [DisplayName("Paper")]
        public string PaperKind
        {
            get => _paperKind;
            set => SetValue(ref _paperKind, value);
        }

        /// <summary>
        /// Stored as a text indicator; none of the Calc properties read it, so PaperSizeCalc keeps
        /// width and height as stored.
        /// </summary>
        private bool _isLandscape;
        [DbColumn("landscape_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsLandscape
        {
            get => _isLandscape;
            set => SetValue(ref _isLandscape, value);
        }

        /// <summary>
        /// Declared with DbType decimal but held as a double, like every size field below; each is
        /// a number in the FormatUnits of the same row.
        /// </summary>
        private double _paperWidth;
        [DbColumn("paper_width", DbType = typeof(decimal))]
        [Browsable(false)]
        public double PaperWidth
        {
            get => _paperWidth;
            set => SetValue(ref _paperWidth, value);
        }

        private double _paperHeight;
        [DbColumn("paper_height", DbType = typeof(decimal))]
        [Browsable(false)]
        public double PaperHeight
        {
            get => _paperHeight;
            set => SetValue(ref _paperHeight, value);
        }

        private double _marginTop;
        [DbColumn("margin_top", DbType = typeof(decimal))]
        [Browsable(false)]
        public double MarginTop
        {
            get => _marginTop;
            set => SetValue(ref _marginTop, value);
        }

        /// <summary>
        /// One value serves both sides; there are no separate left and right margins.
        /// </summary>
        private double _marginSide;
        [DbColumn("margin_side", DbType = typeof(decimal))]
        [Browsable(false)]
        public double MarginSide
        {
            get => _marginSide;
            set => SetValue(ref _marginSide, value);
        }

        private double _gapHorizontal;
        /// <summary>
        /// Space between two labels side by side.
        /// </summary>
        [DbColumn("gap_horizontal", DbType = typeof(decimal))]
        [Browsable(false)]
        public double GapHorizontal
        {
            get => _gapHorizontal;
            set => SetValue(ref _gapHorizontal, value);
        }

        private double _gapVertical;
        /// <summary>
        /// Space between two labels one under the other.
        /// </summary>
        [DbColumn("gap_vertical", DbType = typeof(decimal))]
        [Browsable(false)]
        public double GapVertical
        {
            get => _gapVertical;
            set => SetValue(ref _gapVertical, value);
        }

        private double _detailWidth;
        /// <summary>
        /// Width of one label or of the printable page.
        /// </summary>
        [DbColumn("detail_width", DbType = typeof(decimal))]
        [DisplayName("Width")]
        public double DetailWidth
        {
            get => _detailWidth;
            set => SetValue(ref _detailWidth, value);
        }

        private double _detailHeight;
        [DbColumn("detail_height", DbType = typeof(decimal))]
        [DisplayName("Height")]
        public double DetailHeight
        {
            get => _detailHeight;
            set => SetValue(ref _detailHeight, value);
        }

        /// <summary>
        /// ColumnCount, RowCount and MaxLabelLines are plain counts, not sizes, so they have no
        /// Calc counterpart and no unit.
        /// </summary>
        private int _columnCount;
        /// <summary>
        /// Labels across.
        /// </summary>
        [DbColumn("column_count")]
        [DisplayName("Across")]
        public int ColumnCount
        {
            get => _columnCount;
            set => SetValue(ref _columnCount, value);
        }

        private int _rowCount;
        /// <summary>
        /// Labels down.
        /// </summary>
        [DbColumn("row_count")]
        [DisplayName("Down")]
        public int RowCount
        {
            get => _rowCount;
            set => SetValue(ref _rowCount, value);
        }

        private int _maxLabelLines;
        [DbColumn("max_label_lines")]
        [Browsable(false)]
        public int MaxLabelLines
        {
            get => _maxLabelLines;
            set => SetValue(ref _maxLabelLines, value);
        }

        private bool _isActive;
        [DbColumn("active_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsActive
        {
            get => _isActive;
            set => SetValue(ref _isActive, value);
        }

        private bool _isDefault;
        [DbColumn("default_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsDefault
        {
            get => _isDefault;
            set => SetValue(ref _isDefault, value);
        }

        private string _additionalDescription;
        /// <summary>
        /// Free text shown after the across and down counts of the format, such as a label stock
        /// number.
        /// </summary>
        [DbColumn("additional_description")]
        [Browsable(false)]
        public string AdditionalDescription
        {
            get => _additionalDescription;
            set => SetValue(ref _additionalDescription, value);
        }

        #endregion Properties

        #region Calculated

        /// <summary>
        /// The report unit for FormatUnits; anything not mm or cm is inches.
        /// </summary>
        [Browsable(false)]
        public UnitType FormatUnitType
        {
            // Compares FormatUnits exactly and case-sensitively: "mm" gives Mm and "cm" gives Cm,
            // while "in", "MM" or null all give Inch.
            get
            {
                switch (FormatUnits)
                {
                    case "mm":
                        return UnitType.Mm;
                    case "cm":
                        return UnitType.Cm;
                    default:
                        return UnitType.Inch;
                }
            }
        }

        /// <summary>
        /// Only the exact text A4 selects A4 paper; LTR, lower-case a4, null or any other text
        /// falls back to Letter.
        /// </summary>
        [Browsable(false)]
        public PaperKind PaperKindType => PaperKind == "A4" ? System.Drawing.Printing.PaperKind.A4 : System.Drawing.Printing.PaperKind.Letter;

        /// <summary>
        /// Example: with FormatUnits mm, PaperWidth 210 and PaperHeight 297 give a SizeU of 210 mm
        /// by 297 mm. The same numbers with FormatUnits in would give 210 by 297 inches, so the
        /// numbers and the unit have to be saved together.
        /// </summary>
        [Browsable(false)]
        public SizeU PaperSizeCalc => new SizeU(ToUnit(PaperWidth), ToUnit(PaperHeight));

        /// <summary>
        /// Each margin and gap is converted on its own; for example, MarginTop 0.5 with FormatUnits
        /// in gives a Unit of 0.5 Inch.
        /// </summary>
        [Browsable(false)]
        public Unit TopMarginCalc => ToUnit(MarginTop);

        [Browsable(false)]
        public Unit SideMarginCalc => ToUnit(MarginSide);

        [Browsable(false)]
        public Unit GapHorizontalCalc => ToUnit(GapHorizontal);

        [Browsable(false)]
        public Unit GapVerticalCalc => ToUnit(GapVertical);

        /// <summary>
        /// ColumnWidthCalc and ColumnHeightCalc carry DetailWidth and DetailHeight into report
        /// units; the names say column, but the values are the detail size.
        /// </summary>
        [Browsable(false)]
        public Unit ColumnWidthCalc => ToUnit(DetailWidth);

        [Browsable(false)]
        public Unit ColumnHeightCalc => ToUnit(DetailHeight);

        /// <summary>
        /// Reads FormatUnitType on every call and caches nothing, so changing FormatUnits changes
        /// every Calc result at once.
        /// </summary>
        private Unit ToUnit(double value) => new Unit(value, FormatUnitType);

        #endregion Calculated

        #region ISystemListRecordDto Members

        /// <summary>
        /// Pass-through adapters to FormatName, FormatId and IsDefault, with no storage of their
        /// own.
        /// </summary>
        [Browsable(false)]
        public string DisplayValueProperty
        {
            get => FormatName;
            set => FormatName = value;
        }

        [Browsable(false)]
        public int DataValueProperty
        {
            get => FormatId;
            set => FormatId = value;
        }

        [Browsable(false)]
        public bool IsDefaultProperty
        {
            get => IsDefault;
            set => IsDefault = value;
        }

        #endregion ISystemListRecordDto Members
    }
}
