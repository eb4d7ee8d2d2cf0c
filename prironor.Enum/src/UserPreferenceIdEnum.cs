namespace prironor.Enum
{
    /// <summary>
    /// Label and card report preferences, by their preference ids (the Preference values).
    /// </summary>
    public enum UserPreferenceIdEnum
    {
        ExtraLabelInfoType = Preference.ReportExtraInfoType,
        ExtraLabelInfoText = Preference.ReportExtraInfoText,
        AltNameOnLabels = Preference.ReportUseAltNameLabel,
        AltNameOnCards = Preference.ReportUseAltNameCard,
        AltNameOnGeneral = Preference.ReportUseAltNameGeneral
    }
}
