/*
 * Extends ReportDto with a report title column. Its attributes read one custom report by name
 * through sp_RPT_GetCustomReportByName with the pvReport_Name parameter, save it through
 * sp_RPT_ModifyCustomReport, and mark the collection as not cachable.
 */
using AgileObjects.AgileMapper;
using prironor.Enum;
using prironor.Resources;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using System.ComponentModel.DataAnnotations;

namespace prironor.Shared.DTOs.Reports
{
    [CachableCollection(false)]
    [StoredProcedureGetSingle("sp_RPT_GetCustomReportByName", "pvReport_Name")]
    [StoredProcedureUpdate("sp_RPT_ModifyCustomReport")]
    public class CustomReportDto : ReportDto
    {
        #region Properties
        #region DbColumns
        private string _reportTitle;
        /// <summary>
        /// DataAnnotations validation caps the title at 50 characters, and the setter itself does
        /// not shorten longer text.
        /// </summary>
        [MaxLength(50)]
        [DbColumn("report_title")]
        public string ReportTitle
        {
            get { return _reportTitle; }
            set
            {
                SetValue(ref _reportTitle, value);
            }
        }
        #endregion
        #endregion
    }
}
