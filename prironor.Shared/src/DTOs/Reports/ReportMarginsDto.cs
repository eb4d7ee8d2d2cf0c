/*
 * Maps one row of report margins for a report and a user onto properties. The class attributes
 * name the stored procedure that fetches a single row by report and user parameters, and the one
 * that updates the row. Each mapped property keeps its value in a private field and writes through
 * the base class's SetValue. DbColumn attributes link each property to its column and mark
 * ReportMarginId as the key. The unit type is a plain property outside that mapping and only feeds
 * the UnitName text.
 */
namespace prironor.Shared.DTOs.Reports
{
    using System;

    using Attributes;

    using Base;

    using Telerik.Reporting.Drawing;

    /// <summary>
    /// dto for the report margins table
    /// </summary>
    [StoredProcedureGetSingle("sp_RPT_GetReportMargins", "pvReport_Id", "pvUser_Id")]
    [StoredProcedureUpdate("sp_RPT_ModifyReportMargins")]
    public class ReportMarginsDto : DtoBase
    {
        [DbColumn("id", null, nameof(ReportMarginId), IsKey = true)]
        public int ReportMarginId
        {
            get => _reportMarginId;
            set => SetValue(ref _reportMarginId, value);
        }

        [DbColumn("report_id", null, nameof(ReportId))]
        public int ReportId
        {
            get => _reportId;
            set => SetValue(ref _reportId, value);
        }

        [DbColumn("user_sec_id", null, nameof(UserId))]
        public int UserId
        {
            get => _userId;
            set => SetValue(ref _userId, value);
        }

        /// <summary>
        /// The column is declared as decimal to the mapping while the property holds a double; the
        /// other three margins follow the same pattern.
        /// </summary>
        [DbColumn("margin_left", null, nameof(MarginLeft), DbType = typeof(decimal))]
        public double MarginLeft
        {
            get => _marginLeft;
            set => SetValue(ref _marginLeft, value);
        }

        [DbColumn("margin_right", null, nameof(MarginRight), DbType = typeof(decimal))]
        public double MarginRight
        {
            get => _marginRight;
            set => SetValue(ref _marginRight, value);
        }

        [DbColumn("margin_top", null, nameof(MarginTop), DbType = typeof(decimal))]
        public double MarginTop
        {
            get => _marginTop;
            set => SetValue(ref _marginTop, value);
        }

        [DbColumn("margin_bottom", null, nameof(MarginBottom), DbType = typeof(decimal))]
        public double MarginBottom
        {
            get => _marginBottom;
            set => SetValue(ref _marginBottom, value);
        }

        [DbColumn("updated_date", null, nameof(UpdatedDate))]
        public DateTime UpdatedDate
        {
            get => _updatedDate;
            set => SetValue(ref _updatedDate, value);
        }


        /// <summary>
        /// Has no DbColumn attribute and no backing field, unlike the mapped properties above.
        /// </summary>
        public UnitType MarginUnitType { get; set; }

        /// <summary>
        /// Turns the unit type into display text: Inch gives "inches", Mm gives "mm", Cm gives
        /// "cm", and any other value gives "Unknown".
        /// </summary>
        public string UnitName
        {
            get
            {
                switch (MarginUnitType)
                {
                    case Telerik.Reporting.Drawing.UnitType.Inch:
                        return "inches";
                    case Telerik.Reporting.Drawing.UnitType.Mm:
                        return "mm";
                    case Telerik.Reporting.Drawing.UnitType.Cm:
                        return "cm";

                    default:
                        return "Unknown";
                }
            }
        }

        #region private fields

        private int _reportMarginId;
        private int _reportId;
        private int _userId;
        private double _marginLeft;
        private double _marginRight;
        private double _marginTop;
        private double _marginBottom;
        private DateTime _updatedDate;

        #endregion private fields

    }
}
