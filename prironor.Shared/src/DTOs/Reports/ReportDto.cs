using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Newtonsoft.Json;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Reports
{
    /// <summary>
    /// A report as the report list shows it: a system report (a class in the reports assembly), a custom
    /// copy of one (CustomReportDto) or a user-defined report built from columns. Not cached, because the
    /// active title is edited through sp_RPT_ModifyReport.
    /// </summary>
    [StoredProcedureGetMultiple("sp_RPT_GetReports")]
    [StoredProcedureUpdate("sp_RPT_ModifyReport")]
    [CachableCollection(false)]
    public class ReportDto : DtoBase
    {
        #region Properties

        private int _reportId;
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int ReportId
        {
            get => _reportId;
            set => SetValue(ref _reportId, value);
        }

        private string _reportName;
        [DbColumn("report_name", IgnoreOnUpdate = true)]
        [DisplayName("Report")]
        public string ReportName
        {
            get => _reportName;
            set => SetValue(ref _reportName, value);
        }

        /// <summary>
        /// The report name, for drop-down lists of reports.
        /// </summary>
        [Browsable(false)]
        public string DisplayValueProperty => ReportName;

        private string _activeTitle;
        /// <summary>
        /// The title printed on the report; the user may change it.
        /// </summary>
        [DbColumn("active_title")]
        [DisplayName("Title")]
        public string ActiveTitle
        {
            get => _activeTitle;
            set => SetValue(ref _activeTitle, value);
        }

        private int _reportTypeId;
        [DbColumn("report_type_id", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public int ReportTypeId
        {
            get => _reportTypeId;
            set => SetValue(ref _reportTypeId, value);
        }

        private int _workspaceTypeId;
        [DbColumn("workspace_type_id", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public int WorkspaceTypeId
        {
            get => _workspaceTypeId;
            set => SetValue(ref _workspaceTypeId, value);
        }

        private int _searchTypeId;
        /// <summary>
        /// Which search opens before the report runs.
        /// </summary>
        [DbColumn("search_type_id", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public int SearchTypeId
        {
            get => _searchTypeId;
            set => SetValue(ref _searchTypeId, value);
        }

        private string _className;
        /// <summary>
        /// The report class of a system report.
        /// </summary>
        [DbColumn("class_name", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string ClassName
        {
            get => _className;
            set => SetValue(ref _className, value);
        }

        private bool _isSystemReport;
        [DbColumn("system_ind", DbType = typeof(string), IgnoreOnUpdate = true)]
        [Browsable(false)]
        public bool IsSystemReport
        {
            get => _isSystemReport;
            set => SetValue(ref _isSystemReport, value);
        }

        private bool _isCustomReport;
        [DbColumn("custom_ind", DbType = typeof(string), IgnoreOnUpdate = true)]
        [Browsable(false)]
        public bool IsCustomReport
        {
            get => _isCustomReport;
            set => SetValue(ref _isCustomReport, value);
        }

        private bool _isUserReport;
        [DbColumn("user_ind", DbType = typeof(string), IgnoreOnUpdate = true)]
        [Browsable(false)]
        public bool IsUserReport
        {
            get => _isUserReport;
            set => SetValue(ref _isUserReport, value);
        }

        private int _udfFormatId;
        /// <summary>
        /// Label or card format of a user-defined report; 0 when it has none.
        /// </summary>
        [DbColumn("udf_format_id", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public int UdfFormatId
        {
            get => _udfFormatId;
            set => SetValue(ref _udfFormatId, value);
        }

        private string _udfFormatUnits;
        [DbColumn("udf_format_units", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string UdfFormatUnits
        {
            get => _udfFormatUnits;
            set => SetValue(ref _udfFormatUnits, value);
        }

        private string _udfOptionSet;
        [DbColumn("udf_option_set", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string UdfOptionSet
        {
            get => _udfOptionSet;
            set => SetValue(ref _udfOptionSet, value);
        }

        private string _udfPaperKind;
        /// <summary>
        /// LTR or A4.
        /// </summary>
        [DbColumn("udf_paper_kind", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string UdfPaperKind
        {
            get => _udfPaperKind;
            set => SetValue(ref _udfPaperKind, value);
        }

        private string _udfOrientation;
        /// <summary>
        /// P or L.
        /// </summary>
        [DbColumn("udf_orientation", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string UdfOrientation
        {
            get => _udfOrientation;
            set => SetValue(ref _udfOrientation, value);
        }

        private DateTime? _lastRunDate;
        [DbColumn("last_run_date", IgnoreOnUpdate = true)]
        [DisplayName("Last Run")]
        public DateTime? LastRunDate
        {
            get => _lastRunDate;
            set => SetValue(ref _lastRunDate, value);
        }

        private int _lastRunByUserId;
        [DbColumn("last_run_by_user_id", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public int LastRunByUserId
        {
            get => _lastRunByUserId;
            set => SetValue(ref _lastRunByUserId, value);
        }

        private bool _myFavorite;
        /// <summary>
        /// Whether the current user has marked the report as a favourite (rpt_report_favorite).
        /// </summary>
        [DbColumn("my_favorite", DbType = typeof(string), IgnoreOnUpdate = true)]
        [DisplayName("Favorite")]
        public bool MyFavorite
        {
            get => _myFavorite;
            set => SetValue(ref _myFavorite, value);
        }

        private string _settingsExportKey;
        /// <summary>
        /// Name of the ExportKeys field of the report's settings panel; a report that names none gets
        /// no panel (RptSetNone).
        /// </summary>
        [DbColumn("settings_export_key", IgnoreOnUpdate = true, DefaultValue = "RptSetNone")]
        [Browsable(false)]
        public string SettingsExportKey
        {
            get => _settingsExportKey;
            set => SetValue(ref _settingsExportKey, value);
        }

        #endregion Properties

        private ReportFormatDto _currentReportFormat;
        /// <summary>
        /// The format the report is printed with, once a format setting has been applied; not a column.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public ReportFormatDto CurrentReportFormat
        {
            get => _currentReportFormat;
            set => SetValue(ref _currentReportFormat, value);
        }

        private string _orderByOverride;
        /// <summary>
        /// Replaces the order-by of the report's statement when set (for example a sort by zip code); not a
        /// column.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public string OrderByOverride
        {
            get => _orderByOverride;
            set => SetValue(ref _orderByOverride, value);
        }

        /// <summary>
        /// The name shown for a user-defined report type (UdfReportTypesEnum), or an empty text for an
        /// unknown one.
        /// </summary>
        public static string GetReportTypeName(int reportTypeId)
        {
            switch ((UdfReportTypesEnum)reportTypeId)
            {
                case UdfReportTypesEnum.Roster:
                    return "Roster";
                case UdfReportTypesEnum.List:
                    return "List";
                case UdfReportTypesEnum.Mail:
                    return "Mailing Labels";
                case UdfReportTypesEnum.Badge:
                    return "Badges";
                case UdfReportTypesEnum.Card:
                    return "Business Cards";
                case UdfReportTypesEnum.LogoCard:
                    return "Logo Cards";
                case UdfReportTypesEnum.PostCard:
                    return "Post Cards";
                default:
                    return string.Empty;
            }
        }
    }
}
