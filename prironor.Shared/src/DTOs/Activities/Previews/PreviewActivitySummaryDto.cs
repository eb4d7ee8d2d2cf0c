/*
 * Holds the single activity summary row from sp_ACT_PreviewSummary. It carries nullable start and
 * end dates, the location name, debit and credit sums and the attendance count, plus a computed
 * balance. PreviewActivitySummaryDisplayDto, declared alongside, is a separate preview item that
 * carries one text line for the grid.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using System;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Activities.Previews
{
    [StoredProcedureGetSingle("sp_ACT_PreviewSummary", "pvActivity_ID")]
    public class PreviewActivitySummaryDto : DtoBase
    {
        [DbColumn("act_start_date")]
        public DateTime? ActivityStartDate
        {
            get;
            set;
        }

        [DbColumn("act_end_date")]
        public DateTime? ActivityEndDate
        {
            get;
            set;
        }

        [DbColumn("loc_name")]
        public string LocationName
        {
            get;
            set;
        }

        [DbColumn("debits", 0d, DbType = typeof(decimal))]
        public decimal SumDebits
        {
            get;
            set;
        }

        [DbColumn("credits", 0d, DbType = typeof(decimal))]
        public decimal SumCredits
        {
            get;
            set;
        }

        public decimal Balance
        {
            get
            {
                // Adds the two sums: credits 200 and debits -50 give 150.
                return SumCredits + SumDebits;
            }
            
        }

        [DbColumn("attendance_count")]
        public long CountAttendance
        {
            get;
            set;
        }



    }


    /// <summary>
    /// Has no stored-procedure or DbColumn attribute, so SummaryLine is not mapped from any
    /// procedure column; it shows as one auto-sized grid column.
    /// </summary>
    public class PreviewActivitySummaryDisplayDto : DtoBase, IPreviewItemDto
    {
        [DisplayName("Summary")]
        [GridColumnWidthAuto]
        public string SummaryLine
        {
            get;
            set;
        }
    }
}
