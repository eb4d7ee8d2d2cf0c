namespace prironor.Enum
{
    /// <summary>
    /// Label and card report preferences, by their preference ids (the Preference values).
    /// </summary>
    public enum UserPreferenceIdEnum
    {
        ExtraLabelInfoType = (int)Preference.ReportExtraInfoType,
        ExtraLabelInfoText = (int)Preference.ReportExtraInfoText,
        AltNameOnLabels = (int)Preference.ReportUseAltNameLabel,
        AltNameOnCards = (int)Preference.ReportUseAltNameCard,
        AltNameOnGeneral = (int)Preference.ReportUseAltNameGeneral
    }
}
