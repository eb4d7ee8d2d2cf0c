/*
 * Holds one named setting of a custom report, tied to its report by ReportId. Only a modify
 * procedure is declared, so settings are written one row at a time.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// A setting of a custom report installed with a customization: the report it belongs to and the
    /// setting's name and value.
    /// </summary>
    [StoredProcedureUpdate("sp_RPT_ModifyReportSettingExt")]
    public class ReportSettingExtDto : DtoBase
    {
        private int _reportSettingExtId;
        /// <summary>
        /// ReportSettingExtId maps the id key column, and ReportId below names the report the
        /// setting belongs to.
        /// </summary>
        [DbColumn("id", IsKey = true)]
        public int ReportSettingExtId
        {
            get => _reportSettingExtId;
            set => SetValue(ref _reportSettingExtId, value, nameof(ReportSettingExtId));
        }

        private int _reportId;
        [DbColumn("report_id")]
        public int ReportId
        {
            get => _reportId;
            set => SetValue(ref _reportId, value, nameof(ReportId));
        }

        private string _settingName;
        /// <summary>
        /// SettingName and SettingValue are both strings, so any value is carried as text. The
        /// class sets no uniqueness rule on names within a report.
        /// </summary>
        [DbColumn("setting_name")]
        public string SettingName
        {
            get => _settingName;
            set => SetValue(ref _settingName, value, nameof(SettingName));
        }

        private string _settingValue;
        [DbColumn("setting_value")]
        public string SettingValue
        {
            get => _settingValue;
            set => SetValue(ref _settingValue, value, nameof(SettingValue));
        }
    }
}
