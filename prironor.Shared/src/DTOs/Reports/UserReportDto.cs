/*
 * Represents a user-defined report: name, title, type, paper, units, orientation, margins, options
 * and run history, read by sp_RPT_GetUserReports and written by sp_RPT_ModifyUserReport.
 * LastRunDate and LastRunByUserId are read with the row but left out of the update. ColumnList
 * holds the report's UserReportColumnDto rows and has no DbColumn, so it travels apart from this
 * row. Like OptionSetModified, it is also left out of XML and JSON. IsPortrait derives the page
 * direction from Orientation.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Newtonsoft.Json;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Reports
{
    /// <summary>
    /// A user-defined report: its type, paper, margins, options and its columns (ColumnList, loaded
    /// separately).
    /// </summary>
    [StoredProcedureGetMultiple("sp_RPT_GetUserReports")]
    [StoredProcedureUpdate("sp_RPT_ModifyUserReport")]
    [CachableCollection(false)]
    public class UserReportDto : DtoBase
    {
        #region Properties

        /// <summary>
        /// Key of the row; a column points back to it through UserReportColumnDto.UdfReportId.
        /// </summary>
        private int _reportId;
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int ReportId
        {
            get => _reportId;
            set => SetValue(ref _reportId, value);
        }

        /// <summary>
        /// The only property here marked RequiredProperty, under the label Report Name. It is one
        /// of three properties left visible to grids, with ReportTitle and IsActive; every other
        /// member is Browsable(false).
        /// </summary>
        private string _reportName;
        [DbColumn("report_name")]
        [RequiredProperty("Report Name")]
        [DisplayName("Report")]
        [GridColumnSort(1)]
        [GridColumnWidthAuto]
        public string ReportName
        {
            get => _reportName;
            set => SetValue(ref _reportName, value);
        }

        private string _reportTitle;
        [DbColumn("report_title")]
        [DisplayName("Title")]
        public string ReportTitle
        {
            get => _reportTitle;
            set => SetValue(ref _reportTitle, value);
        }

        /// <summary>
        /// ReportTypeId and WorkspaceTypeId are plain ints that are never checked or cast here.
        /// </summary>
        private int _reportTypeId;
        /// <summary>
        /// A UdfReportTypesEnum value.
        /// </summary>
        [DbColumn("report_type_id")]
        [Browsable(false)]
        public int ReportTypeId
        {
            get => _reportTypeId;
            set => SetValue(ref _reportTypeId, value);
        }

        private int _workspaceTypeId;
        [DbColumn("workspace_type_id")]
        [Browsable(false)]
        public int WorkspaceTypeId
        {
            get => _workspaceTypeId;
            set => SetValue(ref _workspaceTypeId, value);
        }

        /// <summary>
        /// Held as bool but stored as a string indicator through DbType, as with the column flags.
        /// </summary>
        private bool _isActive;
        [DbColumn("active_ind", DbType = typeof(string))]
        [DisplayName("Active")]
        public bool IsActive
        {
            get => _isActive;
            set => SetValue(ref _isActive, value);
        }

        private int _formatId;
        /// <summary>
        /// Label or card format; 0 for page reports.
        /// </summary>
        [DbColumn("format_id")]
        [Browsable(false)]
        public int FormatId
        {
            get => _formatId;
            set => SetValue(ref _formatId, value);
        }

        /// <summary>
        /// The setter accepts any string; PaperKind, FormatUnits and Orientation are all kept as
        /// free text.
        /// </summary>
        private string _paperKind;
        /// <summary>
        /// LTR or A4.
        /// </summary>
        [DbColumn("paper_kind")]
        [Browsable(false)]
        public string PaperKind
        {
            get => _paperKind;
            set => SetValue(ref _paperKind, value);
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

        private string _orientation;
        /// <summary>
        /// P or L.
        /// </summary>
        [DbColumn("orientation")]
        [Browsable(false)]
        public string Orientation
        {
            get => _orientation;
            set => SetValue(ref _orientation, value);
        }

        /// <summary>
        /// The four margins are separate values, each held as double and declared to the database
        /// as decimal through DbType.
        /// </summary>
        private double _marginTop;
        [DbColumn("margin_top", DbType = typeof(decimal))]
        [Browsable(false)]
        public double MarginTop
        {
            get => _marginTop;
            set => SetValue(ref _marginTop, value);
        }

        private double _marginBottom;
        [DbColumn("margin_bottom", DbType = typeof(decimal))]
        [Browsable(false)]
        public double MarginBottom
        {
            get => _marginBottom;
            set => SetValue(ref _marginBottom, value);
        }

        private double _marginLeft;
        [DbColumn("margin_left", DbType = typeof(decimal))]
        [Browsable(false)]
        public double MarginLeft
        {
            get => _marginLeft;
            set => SetValue(ref _marginLeft, value);
        }

        private double _marginRight;
        [DbColumn("margin_right", DbType = typeof(decimal))]
        [Browsable(false)]
        public double MarginRight
        {
            get => _marginRight;
            set => SetValue(ref _marginRight, value);
        }

        private string _optionSet;
        /// <summary>
        /// Type-specific option text, for example the logo's blob id or Y/N.
        /// </summary>
        [DbColumn("option_set")]
        [Browsable(false)]
        public string OptionSet
        {
            get => _optionSet;
            set => SetValue(ref _optionSet, value);
        }

        /// <summary>
        /// Nullable, so a row without a date reads as null rather than DateTime.MinValue.
        /// IgnoreOnUpdate keeps the update procedure from writing it.
        /// </summary>
        private DateTime? _lastRunDate;
        [DbColumn("last_run_date", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public DateTime? LastRunDate
        {
            get => _lastRunDate;
            set => SetValue(ref _lastRunDate, value);
        }

        /// <summary>
        /// Starts at 0 and, like LastRunDate, is only read with the row, never written by the
        /// update.
        /// </summary>
        private int _lastRunByUserId;
        [DbColumn("last_run_by_user_id", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public int LastRunByUserId
        {
            get => _lastRunByUserId;
            set => SetValue(ref _lastRunByUserId, value);
        }

        #endregion Properties

        /// <summary>
        /// Portrait unless Orientation is exactly L. Null, empty, P or a lowercase l all give true,
        /// because string != compares ordinally and is case-sensitive.
        /// </summary>
        [Browsable(false)]
        public bool IsPortrait => Orientation != "L";

        /// <summary>
        /// No column and not serialized, so a copy made through XML or JSON comes back false.
        /// </summary>
        private bool _optionSetModified;
        /// <summary>
        /// Set when OptionSet data kept elsewhere (the logo) changed and must be saved with the report;
        /// not a column.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public bool OptionSetModified
        {
            get => _optionSetModified;
            set => SetValue(ref _optionSetModified, value);
        }

        /// <summary>
        /// Null until assigned. Replacing the whole list goes through SetValue, but adding,
        /// removing or editing rows inside it never calls this setter; a BindingList reports those
        /// changes through its ListChanged event instead.
        /// </summary>
        private BindingList<UserReportColumnDto> _columnList;
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public BindingList<UserReportColumnDto> ColumnList
        {
            get => _columnList;
            set => SetValue(ref _columnList, value);
        }
    }
}
