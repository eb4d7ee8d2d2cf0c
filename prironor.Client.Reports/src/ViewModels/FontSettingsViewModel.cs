/*
 * Edits the font name, height and colours of a report setting held in a FontSettingDto. On
 * initialize, stored colour strings become Color values, and an empty font name or a zero height
 * is replaced by the report column defaults, so the editor holds concrete values. SaveChanges
 * reverses this: values equal to the defaults go back to null or 0, and colours are turned back
 * into strings against the same defaults. Font name changes arrive through SelectedFontChanged and
 * go straight into SettingsData, while colours stay in the two properties until saving.
 */
namespace prironor.Client.Reports.ViewModels
{
    #region Using Directives

    using System.Drawing;
    using prironor.Shared.Base;
    using prironor.Shared.DTOs.General;
    using prironor.Shared.DTOs.ViewData;
    using prironor.Shared.Helpers;
    using prironor.Shared.Interfaces.Exceptions;
    using prironor.Shared.Results;

    #endregion

    public class FontSettingsViewModel : MtViewModelBase
	{
	    private Color _selectedFontColor;
	    private Color _selectedBackColor;

	    public FontSettingsViewModel(VmServicePkg svcPkg, ViewDataTDto<prironor.Shared.DTOs.Reports.FontSettingDto> viewData)
	        : base(svcPkg)
	    {
	        this.SettingsData = viewData.Value;
	    }
        public prironor.Shared.DTOs.Reports.FontSettingDto SettingsData { get; set; }

	    public Color SelectedFontColor
        {
            get { return this._selectedFontColor; }
            set { this.SetValue(ref _selectedFontColor, value); }
        }

	    public Color SelectedBackColor
        {
            get { return this._selectedBackColor; }
            set { this.SetValue(ref _selectedBackColor, value); }
        }

	    protected override IResult OnInitialize(object[] args)
        {
            this.SetColors();
            this.SetFont();
            return new Ok();
        }

	    /// <summary>
	    /// Nothing is written while the base class reports IsInitializing. A name that matches the
	    /// current one, ignoring case, is also skipped, so only a different font reaches
	    /// SettingsData.
	    /// </summary>
	    public void SelectedFontChanged(string fontName)
	    {
	        if (this.IsInitializing)
                return;

	        if (this.SettingsData.FontName.Equals(fontName, System.StringComparison.OrdinalIgnoreCase))
                return;

	        this.SettingsData.FontName = fontName;
	    }

      public bool SaveChanges()
        {
            // A height equal to the default goes back to 0, the value SetFont turns into the
            // default. For example, a stored 0 shows as DefaultFontHeight and saves as 0 again
            // unless the user picked another height.
            if (this.SettingsData.FontHeight == prironor.Shared.DTOs.Reports.UserReportColumnDto.DefaultFontHeight)
                this.SettingsData.FontHeight = 0;

            if (this.SettingsData.FontName == prironor.Shared.DTOs.Reports.UserReportColumnDto.DefaultFont)
                this.SettingsData.FontName = null;

            // Colours are converted against the same defaults SetColors used to restore them, so
            // loading and then saving gives the same kind of string back.
            this.SettingsData.FontColor = ColorHelper.GetSaveColorString(this.SelectedFontColor, prironor.Shared.DTOs.Reports.UserReportColumnDto.DefaultFontColor);
            this.SettingsData.BackColor = ColorHelper.GetSaveColorString(this.SelectedBackColor, prironor.Shared.DTOs.Reports.UserReportColumnDto.DefaultBackColor);
            return true;
        }

	    private void SetColors()
	    {
            this.SelectedFontColor = ColorHelper.RestoreColorFromSavedString(this.SettingsData.FontColor, prironor.Shared.DTOs.Reports.UserReportColumnDto.DefaultFontColor);
            this.SelectedBackColor = ColorHelper.RestoreColorFromSavedString(this.SettingsData.BackColor, prironor.Shared.DTOs.Reports.UserReportColumnDto.DefaultBackColor);
        }

	    private void SetFont()
	    {
	        if (string.IsNullOrEmpty(this.SettingsData.FontName))
	            this.SettingsData.FontName = prironor.Shared.DTOs.Reports.UserReportColumnDto.DefaultFont;

	        if (this.SettingsData.FontHeight == 0)
                this.SettingsData.FontHeight = prironor.Shared.DTOs.Reports.UserReportColumnDto.DefaultFontHeight;
	    }
	}
}
