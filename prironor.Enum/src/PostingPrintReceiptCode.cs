/*
 * Receipt printing codes: P print on save, N no receipt, Y mark for printing.
 */
namespace prironor.Enum
{
    public class PostingPrintReceiptCode
    {
        public const string PrintOnSave = "P";

        public const string NoReceipt = "N";

        public const string MarkForPrinting = "Y";
    }
}
