namespace prironor.Shared.DTOs.General
{
    /// <summary>
    /// The settings a report settings page edits; the page asks whether they changed before it
    /// closes.
    /// </summary>
    public interface IReportSettingsMaintDto
    {
        bool IsDirty { get; }
    }
}
