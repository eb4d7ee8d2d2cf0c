/*
 * Holds one posting row from sp_ACT_PreviewPostings for the activity preview: the date it was
 * recognized, its amount and its type. Each of these is laid out as a grid column.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using System;
using System.ComponentModel;
using System.Drawing;

namespace prironor.Shared.DTOs.Activities.Previews
{
    [StoredProcedureGetMultiple("sp_ACT_PreviewPostings", "pvActivity_ID")]
    public class PreviewActivityPostingsDto : DtoBase, IPreviewItemDto
    {
        [DisplayName("Date")]
        [GridColumnDisplayType(prironor.Enum.ColumnDisplayTypeEnum.ColDisplayTypeDateTime)]
        [DbColumn("date_recognized")]
        public DateTime DateRecognized
        {
            get;
            set;
        }

        /// <summary>
        /// Uses a decimal DbType with a 0D argument and is right-aligned as currency; Type below is
        /// auto-sized.
        /// </summary>
        [DisplayName("Amount")]
        [GridColumnDisplayType(prironor.Enum.ColumnDisplayTypeEnum.ColDisplayTypeNumber_StandardCurrency)]
        [GridColumnAlignment(ContentAlignment.MiddleRight)]
        [DbColumn("amount", 0D, DbType = typeof(decimal))]
        public decimal Amount
        {
            get;
            set;
        }

        [DisplayName("Type")]
        [GridColumnWidthAuto]
        [DbColumn("post_type")]
        public string PostType
        {
            get;
            set;
        }
    }
}
