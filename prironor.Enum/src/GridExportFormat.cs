namespace prironor.Enum
{
    /// <summary>
    /// File format for grid exports.
    /// </summary>
    public enum GridExportFormat
    {
        PDF = 0,
        XLSX = 1,
        TXT = 2,
        CSV = 3,

        // Other names the callers use for the members above.
        Pdf = PDF,
        Excel = XLSX,
        Text = TXT,
        Csv = CSV,

        HTML = 4,
    }
}
