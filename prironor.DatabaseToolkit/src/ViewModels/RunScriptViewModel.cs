/*
 * Backs the dialog that picks a support script. ScriptKey and ScriptFile write through to the
 * ToolkitScriptDto given to the constructor, so the caller reads the choice from that object. Save
 * is enabled once the DTO is dirty, and OnInitialize marks it clean so that only user input
 * enables Save.
 */
using System.Collections.Generic;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.DatabaseToolkit.ViewModels {
	public class RunScriptViewModel : MtViewModelBase {
		#region Members and constructor
		private readonly ToolkitScriptDto _scriptDto;
		private readonly IDirectoryService _directorySvc;
		private string _scriptKey;
		private string _scriptFile;

		public RunScriptViewModel(VmServicePkg svcPkg, ToolkitScriptDto scriptDto, IDirectoryService directorySvc) : base(svcPkg) {
			_scriptDto = scriptDto;
			_directorySvc = directorySvc;
		}
		#endregion

		#region Public properties
		public bool IsSaveAllowed => _scriptDto.IsDirty;

		public string ScriptKey {
			get => _scriptKey;
			set {
				SetValue(ref _scriptKey, value);
				_scriptDto.ScriptKey = value;
				RaisePropertyChanged(nameof(IsSaveAllowed));
			}
		}

		public string ScriptFile {
			get => _scriptFile;
			set {
				// Unlike ScriptKey, an unchanged path does not write to the DTO or re-raise
				// IsSaveAllowed.
				if (!SetValue(ref _scriptFile, value))
					return;

				_scriptDto.FilePath = value;
				RaisePropertyChanged(nameof(IsSaveAllowed));
			}
		}
		#endregion

		protected override IResult OnInitialize(object[] args) {
			_scriptDto.SetClean();
			return new Ok();
		}

		/// <summary>
		/// Returns true without any checks, because the values are already written into the DTO by
		/// the property setters.
		/// </summary>
		public bool SaveChanges() => true;

		public void BrowseForFile() {
			var defaultDirectory = _directorySvc.GetLastImportDirectory();
			List<FileFilterDto> filters = new List<FileFilterDto> { new FileFilterDto("Support Script Files (*.mtsql)", "*.mtsql") };
			var fileFullPath = _directorySvc.BrowseForFileOpen("Choose Script File", filters, defaultDirectory);

			// An empty path from the browse dialog leaves the current ScriptFile unchanged.
			if (!string.IsNullOrEmpty(fileFullPath)) {
				ScriptFile = fileFullPath;
			}
		}
	}
}
