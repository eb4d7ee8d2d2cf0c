namespace prironor.Enum
{
    /// <summary>
    /// Where a posting type is offered: on accounts only, on the payment form, on the report
    /// form, or on statements only.
    /// </summary>
    public enum PostingAvailabilityEnum
    {
        ACCOUNTS_ONLY = 1,
        ON_PAYMENT_FORM = 2,
        ON_REPORT_FORM = 3,
        STATEMENT_ONLY = 4
    }
}
