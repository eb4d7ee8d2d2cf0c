/*
 * Carries the import general settings and whether the step change came from the back button; both
 * are read-only.
 */
using System;
using prironor.Shared.DTOs.Import;

namespace prironor.Shared.Interfaces.Args;

public class ImportStepEventArgs : EventArgs
{
    public ImportStepEventArgs(ImportGeneralSettingsDto generalSettings, bool isBackButton)
    {
        GeneralSettings = generalSettings;
        IsBackButton = isBackButton;
    }

    public ImportGeneralSettingsDto GeneralSettings { get; }
    public bool IsBackButton { get; }
}
