/*
 * Contract for a posting record: dates, amounts, payment method, receipt details and comments,
 * plus IsDeleted and IsDirty flags. IsMarkForReceipt is the only read-only member; every other
 * member has a setter.
 */
using System;

namespace prironor.Shared.DTOs.Database
{
    public interface IPostingDto
    {
        bool IsMarkForReceipt { get; }

        DateTime DatePosted { get; set; }
        DateTime DateRecognized { get; set; }
        string PostingTypeName { get; set; }

        decimal Amount { get; set; }

        decimal AmountEdit { get; set; }

        string PaymentMethodName { get; set; }
        string CheckNumber { get; set; }
        string Comments { get; set; }
        int PostingId { get; set; }
        int PostingTypeId { get; set; }
        string PrintReceiptCode { get; set; }
        int? ReceiptNumber { get; set; }
        string ReceiptBook { get; set; }
        int PaymentMethodId { get; set; }
        string PrivateComments { get; set; }
        DateTime UpdatedDate { get; set; }
        bool IsDeleted { get; set; }
        bool IsDirty { get; set; }
    }
}
