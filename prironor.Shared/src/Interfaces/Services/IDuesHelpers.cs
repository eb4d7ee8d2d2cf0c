using prironor.Enum;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using System;
using System.ComponentModel;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// A collection of helper methods related to the Dues and Payments module
    /// </summary>
    public interface IDuesHelpers
    {
        /// <summary>
        /// Adjust the amount's sign per the posting's transaction type
        /// </summary>
        decimal SetSign(decimal amount, PostingTypeListDto postingType);

        /// <summary>
        /// Initialize the posting with a receipt ID from the appropriate source
        /// </summary>
        bool GenerateReceiptNumber(PostingDto postingDto, PostingAvailabilityType availabilityType);

        /// <summary>
        /// Format the raw user input quick amounts text to a consistent style
        /// </summary>
        string FormatQuickAmountText(string quickAmountText);

        /// <summary>
        /// Get the next receipt ID from the database
        /// </summary>
        ReceiptIdDto GetReceiptNumber(PostingAvailabilityType availabilityType, bool increment = false);

        /// <summary>
        /// Update the database with the last issued receipt number
        /// </summary>
        IResult SetNextReceiptNumber(ReceiptIdDto receiptIdDto);

        /// <summary>
        /// Queries the database for the Dues Receipt posting type with the 'R1' code and returns the record's ID
        /// </summary>
        IResult GetDefaultStandardPostingTypeId(BindingList<PostingTypeListDto> postingTypeList);

        /// <summary>
        /// When debit credit code == 'D', query membership type and calculate based on dues frequency and time period.  If debit credit code == 'C', null.
        /// </summary>
        DateTime? GetSuggestedEndDate(DateTime? currentEndDate, string debitCreditCodeValue);
    }

}
