/*
 * Edits font settings. InitializeStart takes the view data and the save/close button bar from its
 * arguments and builds a FontSettingsViewModel from them. InitializeDataBindings then ties the
 * font list, colour boxes, size spinner and style toggles to that view model. SaveChanges
 * validates the child controls before handing off to the view model. InitializeDataBindings reads
 * SourceVm, so it depends on InitializeStart having run first.
 */
using System.Windows.Forms;
using prironor.Client.Reports.ViewModels;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;

namespace prironor.Client.Reports.UserControls
{
	public partial class FontSettingsUserControl : MtUserControlBase
	{

		#region "Private Fields"
		private ViewDataTDto<FontSettingDto> _viewData;
		private SaveCloseUserControl _buttonBar;
		#endregion
		
		#region "Constructor"
		public FontSettingsUserControl()
		{
			InitializeComponent();
		}

		#endregion

		#region "Private Properties"
		private FontSettingsViewModel SourceVm { get; set; }
		#endregion
		
		#region "Protected Overrides"

		protected override IResult InitializeStart(object[] args)
		{
			// Arguments must be the view data followed by the button bar, because the casts below
			// rely on that order.
			if (!CheckArgs(args, typeof(ViewDataTDto<FontSettingDto>), typeof(SaveCloseUserControl)))
			{
				return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
			}

			_viewData = (ViewDataTDto<FontSettingDto>)args[0];
			_buttonBar = (SaveCloseUserControl)args[1];
            SourceVm = new FontSettingsViewModel(VmSvcPkg, _viewData);

            rcbFontColor.ColorDialog.ColorDialogForm.ShowBasicColors = false;
            rcbBackColor.ColorDialog.ColorDialogForm.ShowBasicColors = false;

			// The view model's initialisation result becomes this method's result, so a failure
			// there is passed back to the caller.
			return SourceVm.Initialize(this);
		}
		
		protected override IResult InitializeDataBindings()
		{
            // The font binding is one-way. Changes the user makes reach the view model only
            // through the SelectedFontChanged handler on the next line.
            BindingService.SetOneWay(ddFontList, "SelectedFont", SourceVm.SettingsData, () => SourceVm.SettingsData.FontName);
            ddFontList.SelectedFontChanged += (e, p) => SourceVm.SelectedFontChanged(ddFontList.SelectedFont);
            // Unlike the other controls, both colours bind to view model properties rather than to
            // SettingsData, and they update on every change.
            BindingService.Set(rcbFontColor, "Value", SourceVm, () => SourceVm.SelectedFontColor, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(rcbBackColor, "Value", SourceVm, () => SourceVm.SelectedBackColor, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(scFontHeight, "Value", SourceVm.SettingsData, () => SourceVm.SettingsData.FontHeight, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgBold, "Value", SourceVm.SettingsData, () => SourceVm.SettingsData.IsBold, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgItalic, "Value", SourceVm.SettingsData, () => SourceVm.SettingsData.IsItalic, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgUnderline, "Value", SourceVm.SettingsData, () => SourceVm.SettingsData.IsUnderline, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgStrikeout, "Value", SourceVm.SettingsData, () => SourceVm.SettingsData.IsStrikeout, DataSourceUpdateMode.OnPropertyChanged, true);

            // The Save button's enabled state follows the settings' IsDirty flag.
            BindingService.SetOneWay(_buttonBar.SaveButton, "Enabled", SourceVm.SettingsData, () => SourceVm.SettingsData.IsDirty);

            return new Ok();
        }
		
		#endregion

        #region "Public Functions"
        public override bool SaveChanges()
        {
            // If any child control fails validation, the method returns false before the view
            // model's SaveChanges is reached.
            if (!ValidateChildren())
            {
                return false;
            }

            return SourceVm.SaveChanges();
        }
        #endregion
	}


}
