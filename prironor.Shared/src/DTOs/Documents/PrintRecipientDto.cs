/*
 * Recipient entry for printing, usable as a quick search result, with the name editable,
 * dirty-checked and limited to 100 characters.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace prironor.Shared.DTOs.Documents
{
    public class PrintRecipientDto : DtoBase, IQuickSearchResultDto
    {
        private int _recordId;
        private string _toName;

        [Browsable(false)]
        public int RecordId { get { return _recordId; } set { SetValue(ref _recordId, value); } }

        [DirtyCheck]
        [DisplayName(@"Name")]
        [GridColumnWidth(140)]
        [MaxLength(100)]
        public string ToName { get { return _toName; } set { SetValue(ref _toName, value); } }

        /// <summary>
        /// FullName and DisplayName both read and write ToName, so setting either replaces the one
        /// stored name.
        /// </summary>
        public string FullName { get { return ToName; } set { ToName = value; } }

        public string EmailAddress { get; set; }

        public string DisplayName { get { return ToName; } set { ToName = value; } }
    }
}
