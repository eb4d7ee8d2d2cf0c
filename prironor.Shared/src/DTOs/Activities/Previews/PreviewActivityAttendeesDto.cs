/*
 * Defines the columns shared by the attendee preview lists: attendee name, check-in date and
 * amount, each with grid display settings. The class is abstract and carries no stored-procedure
 * attribute. Its paid and paid-optional subclasses supply the procedure that fills it.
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
  
    public abstract class PreviewActivityAttendeesDto : DtoBase, IPreviewItemDto
    {
        [DisplayName("Attendee")]
        [GridColumnWidth(140)]
        [GridColumnDisplayType(prironor.Enum.ColumnDisplayTypeEnum.ColDisplayTypeText)]
        [DbColumn("attendee_name")]
        public string AttendeeName
        {
            get;
            set;
        }

        [DisplayName("Check In Date")]
        [GridColumnDisplayType(prironor.Enum.ColumnDisplayTypeEnum.ColDisplayTypeDateTime)]
        [DbColumn("attend_start_date")]
        public DateTime AttendStartDate
        {
            get;
            set;
        }

        /// <summary>
        /// Maps with a decimal DbType and a 0D argument, and shows as right-aligned currency.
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
    }
}
