using System;
using System.ComponentModel;
using prironor.Enum;
using prironor.Enum.SystemTypes;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Reports
{
    /// <summary>
    /// One setting a report applies before it runs (a format, a parameter, a text box, an order-by or a
    /// label start position), with the value the current user last gave it. UserReportSettingId is null
    /// while the user has no stored value yet.
    /// </summary>
    [StoredProcedureGetMultiple("sp_RPT_GetReportSettings", "pvReport_Id", "pvUser_Sec_Id")]
    [StoredProcedureUpdate("sp_RPT_ModifyReportSetting")]
    [CachableCollection(false)]
    public class ReportSettingDto : DtoBase
    {
        #region Properties

        private int? _userReportSettingId;
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int? UserReportSettingId
        {
            get => _userReportSettingId;
            set => SetValue(ref _userReportSettingId, value);
        }

        private int _reportId;
        [DbColumn("report_id")]
        [Browsable(false)]
        public int ReportId
        {
            get => _reportId;
            set => SetValue(ref _reportId, value);
        }

        private int _userId;
        [DbColumn("user_sec_id")]
        [Browsable(false)]
        public int UserId
        {
            get => _userId;
            set => SetValue(ref _userId, value);
        }

        private string _reportObjectName;
        /// <summary>
        /// Name of the report item or parameter the value goes to.
        /// </summary>
        [DbColumn("report_object_name")]
        public string ReportObjectName
        {
            get => _reportObjectName;
            set => SetValue(ref _reportObjectName, value);
        }

        private ReportObjectTypeIdEnum _reportObjectTypeId;
        [DbColumn("report_object_type_id")]
        [Browsable(false)]
        public ReportObjectTypeIdEnum ReportObjectTypeId
        {
            get => _reportObjectTypeId;
            set => SetValue(ref _reportObjectTypeId, value);
        }

        private ReportObjectDatatypeIdEnum _reportObjectDatatypeId;
        [DbColumn("report_object_datatype_id")]
        [Browsable(false)]
        public ReportObjectDatatypeIdEnum ReportObjectDatatypeId
        {
            get => _reportObjectDatatypeId;
            set => SetValue(ref _reportObjectDatatypeId, value);
        }

        private string _currentValue;
        /// <summary>
        /// The value as text; ConvertSettingValueToDataType turns it into its data type.
        /// </summary>
        [DbColumn("current_value")]
        public string CurrentValue
        {
            get => _currentValue;
            set => SetValue(ref _currentValue, value);
        }

        private string _sqlStatement;
        /// <summary>
        /// When set, the value is read by running this statement.
        /// </summary>
        [DbColumn("sql_statement", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string SqlStatement
        {
            get => _sqlStatement;
            set => SetValue(ref _sqlStatement, value);
        }

        private int _orderBy;
        /// <summary>
        /// Settings are applied in this order.
        /// </summary>
        [DbColumn("order_by", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public int OrderBy
        {
            get => _orderBy;
            set => SetValue(ref _orderBy, value);
        }

        private DateTime? _updatedDate;
        [DbColumn("updated_date")]
        [Browsable(false)]
        public DateTime? UpdatedDate
        {
            get => _updatedDate;
            set => SetValue(ref _updatedDate, value);
        }

        #endregion Properties

        [Browsable(false)]
        public bool IsSqlStatement => !string.IsNullOrWhiteSpace(SqlStatement);

        [Browsable(false)]
        public bool IsString => ReportObjectDatatypeId == ReportObjectDatatypeIdEnum.String;

        [Browsable(false)]
        public bool IsInteger => ReportObjectDatatypeId == ReportObjectDatatypeIdEnum.Integer;

        [Browsable(false)]
        public bool IsFloat => ReportObjectDatatypeId == ReportObjectDatatypeIdEnum.Float;

        [Browsable(false)]
        public bool IsBoolean => ReportObjectDatatypeId == ReportObjectDatatypeIdEnum.Boolean;

        [Browsable(false)]
        public bool IsDate => ReportObjectDatatypeId == ReportObjectDatatypeIdEnum.Date;

        [Browsable(false)]
        public bool IsDateTime => ReportObjectDatatypeId == ReportObjectDatatypeIdEnum.DateTime;
    }
}
