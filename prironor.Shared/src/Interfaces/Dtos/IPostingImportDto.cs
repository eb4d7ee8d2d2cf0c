/*
 * Settable DTO for one imported posting: updated, posted and recognized dates, a decimal amount, a
 * receipt code, and payment-method and posting-type ids.
 */
using System;

namespace prironor.Shared.Interfaces.Dtos
{
    public interface IPostingImportDto : IDto
    {
        DateTime UpdatedDate { get; set; }
        DateTime DatePosted { get; set; }
        DateTime DateRecognized { get; set; }
        decimal Amount { get; set; }
        string PrintReceiptCode { get; set; }
        int PaymentMethodId { get; set; }
        int PostingTypeId { get; set; }
    }
}
