/*
 * Holds one attendance-role count row from sp_ACT_PreviewAttendRoleCounts for the activity
 * preview. Through IPreviewItemDto it appears as a single auto-sized text column.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Activities.Previews
{
    [StoredProcedureGetMultiple("sp_ACT_PreviewAttendRoleCounts", "pvActivity_ID")]
    public class PreviewActivityAttendRoleCountsDto : DtoBase, IPreviewItemDto
    {
        [DbColumn("attendance_role_name")]
        public string AttendanceRole
        {
            get;
            set;
        }

        /// <summary>
        /// The count column is declared with a long DbType to match the property. DisplayText joins
        /// role and count, so role "R" with count 3 shows "R: 3".
        /// </summary>
        [DbColumn("count", 0, DbType = 
            typeof(long))]
        public long Count
        {
            get; set;
        }




        /* inteerface implementation */

        [DisplayName("Role")]
        [GridColumnWidthAuto]
        [GridColumnDisplayType(prironor.Enum.ColumnDisplayTypeEnum.ColDisplayTypeText)]
        public string DisplayText => $"{AttendanceRole}: {Count}";




    }
}
