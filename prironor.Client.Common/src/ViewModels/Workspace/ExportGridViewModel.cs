/*
 * Holds the state for an export dialog, where the user chooses a row scope and a file format for
 * exporting a grid. LoadData fills both lists and preselects the values stored in two user
 * preferences. Each selection setter writes the choice straight into ExportSettings, which is
 * supplied by the caller. SaveChanges writes the chosen values back into the preference objects
 * loaded earlier, so it depends on OnInitialize having run first.
 */
using System.ComponentModel;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.Workspace
{
	public class ExportGridViewModel : MtViewModelBase
	{
		private BindingList<ExportFormatDto> _formatList;
		private ExportFormatDto _selectedExportFormat;
		private BindingList<ExportRowsDto> _exportRows;
		private ExportRowsDto _selectedExportRows;
		private UserPreferenceDto _exportSelPref;
		private UserPreferenceDto _exportFormatPref;

		public ExportGridViewModel(VmServicePkg svcPkg, ExportGridDto exportData) : base(svcPkg)
		{
			ExportSettings = exportData;
		}

		public ExportGridDto ExportSettings { get; set; }

		public BindingList<ExportFormatDto> FormatList
		{
			get => _formatList;
			set => SetValue(ref _formatList, value);
		}

		public ExportFormatDto SelectedExportFormat
		{
			get => _selectedExportFormat;
			set
			{
				SetValue(ref _selectedExportFormat, value);
				// ExportSettings must be non-null here, because this setter also runs when
				// LoadData sets the initial selection.
				ExportSettings.SelectedExportFormat = value;
			}
		}

		public BindingList<ExportRowsDto> ExportRows
		{
			get => _exportRows;
			set => SetValue(ref _exportRows, value);
		}

		public ExportRowsDto SelectedExportRows
		{
			get => _selectedExportRows;
			set
			{
				SetValue(ref _selectedExportRows, value);
				ExportSettings.SelectedExportRows = value;
			}
		}

		protected override IResult OnInitialize(object[] args)
		{
			LoadData();
			return new Ok();
		}

		public bool SaveChanges()
		{
			// Each preference stores the selection's DataValueProperty as text, the same form
			// LoadData parses.
			_exportSelPref.PreferenceValue = SelectedExportRows.DataValueProperty.ToString();
			_exportFormatPref.PreferenceValue = SelectedExportFormat.DataValueProperty.ToString();

			return true;
		}

		private void LoadData()
		{
			ExportRows = DataSvc.GetCollection<ExportRowsDto>();
			_exportSelPref = DataSvc.GetPreference(Preference.ExportGrid_ExportSelected);
			// A value that is missing or not a number falls back to 0, and
			// GetSystemListRecordOrDefault then chooses the entry.
			if (!int.TryParse(_exportSelPref.PreferenceValue, out int valueInt))
			{
				valueInt = 0;
			}
			SelectedExportRows = DropDownSvc.GetSystemListRecordOrDefault(valueInt, ExportRows);

			FormatList = DataSvc.GetCollection<ExportFormatDto>();
			_exportFormatPref = DataSvc.GetPreference(Preference.ExportGrid_Format);
			if (!int.TryParse(_exportFormatPref.PreferenceValue, out int valueInt2))
			{
				valueInt2 = 0;
			}
			SelectedExportFormat = DropDownSvc.GetSystemListRecordOrDefault(valueInt2, FormatList);
		}
	}
}
