/*
 * Runs table-maintenance actions against a chosen database profile and shows their output. The
 * profile list is a deep clone of the login profiles with a local-server entry added at the end.
 * Selecting a profile starts an asynchronous lookup of its last maintenance date. RunTool branches
 * on the selected action: it runs a support script chosen in a dialog, opens the system-info
 * dialog, or runs MaintainTablesCommand, which feeds rows back through UpdateOutputGrid and
 * reports progress. The outcome is reported through the toolkit control's result text and the
 * exception service.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AgileObjects.AgileMapper;
using prironor.Enum;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.DatabaseToolkit.DataCommands;
using prironor.Mvvm.Messenging;
using prironor.Shared.Notifications;

namespace prironor.DatabaseToolkit.ViewModels {
	public class MaintainTablesViewModel : ToolkitUserControlViewModelBase {
		private readonly LoginDto _loginData;
		/// <summary>
		/// Used as the ProfileName of the extra entry that BuildProfileList appends.
		/// </summary>
		private const string LocalDatabaseServerEntry = "<Local Database Server>";

		public MaintainTablesViewModel(VmServicePkg svcPkg, LoginDto loginDto) : base(svcPkg, ToolkitToolType.MaintainTablesView) {
			_loginData = loginDto;
		}

		#region Public properties
		private BindingList<DatabaseProfileDto> _databaseProfileList;
		public BindingList<DatabaseProfileDto> DatabaseProfileList {
			get => _databaseProfileList;
			set => SetValue(ref _databaseProfileList, value);
		}

		private DatabaseProfileDto _selectedDatabaseProfile;
		public DatabaseProfileDto SelectedDatabaseProfile {
			get => _selectedDatabaseProfile;
			set {
				SetValue(ref _selectedDatabaseProfile, value);
				// The returned Task is not awaited. The lookup runs on every assignment, and
				// assigning null clears LastMaintenanceDate.
				GetLastMaintSettingForProfileAsync();
				RaisePropertyChanged(nameof(IsRunToolAllowed));
			}
		}

		private MaintainTablesActionDto _selectedAction;
		public MaintainTablesActionDto SelectedAction {
			get => _selectedAction;
			set => SetValue(ref _selectedAction, value);
		}

		private BindingList<MaintainTablesActionDto> _actionItemList;
		public BindingList<MaintainTablesActionDto> ActionItemList {
			// Created on first read, so this getter never returns null, even after null has been
			// assigned.
			get => _actionItemList ?? (_actionItemList = new BindingList<MaintainTablesActionDto>());
			set {
				SetValue(ref _actionItemList, value);
				RaisePropertyChanged(nameof(IsRunToolAllowed));
			}
		}

		private BindingList<MaintainTablesOutputDto> _outputResults;
		public BindingList<MaintainTablesOutputDto> OutputResults {
			get => _outputResults ?? (_outputResults = new BindingList<MaintainTablesOutputDto>());
			set {
				SetValue(ref _outputResults, value);
				// Assigning null or an empty collection hides the output area.
				IsOutputVisible = _outputResults != null && _outputResults.Any();
			}
		}

		private MaintainTablesDto _maintainTablesSettings;
		public MaintainTablesDto MaintainTablesSettings {
			get => _maintainTablesSettings;
			set => SetValue(ref _maintainTablesSettings, value);
		}

		private bool _isOutputVisible;
		public bool IsOutputVisible {
			get => _isOutputVisible;
			set => SetValue(ref _isOutputVisible, value);
		}

		private string _lastMaintenanceDate;
		public string LastMaintenanceDate {
			get => _lastMaintenanceDate;
			set => SetValue(ref _lastMaintenanceDate, value);
		}
		#endregion

		public bool IsRunToolAllowed => SelectedDatabaseProfile != null;

		protected override IResult OnInitialize(object[] args) {
			// Only re-init action list if this is first time through
			if (IsInitComplete == false) {
				MaintainTablesSettings = new MaintainTablesDto();
				BuildActionList();
			}

			BuildProfileList();

			// If there was an argument passed on the command line, use it to filter the
			// profile list and find the matching profile folder
			if (ApplicationService.CommandLineArgs.Length > 0) {
				var arg1Folder = ApplicationService.CommandLineArgs[0];

				// The first command-line argument is matched against DatabaseFolder. If nothing
				// matches, the selection becomes null.
				SelectedDatabaseProfile = DatabaseProfileList.FirstOrDefault(p => p.DatabaseFolder == arg1Folder);
			}

			return new Ok();
		}

		public override void RunTool() {
			if (!IsRunToolAllowed || ParentControl.ValidateChildren() != true)
				return;

			MaintainTables();
		}

		public override void ResetTool() {
			// Clearing the selection also clears LastMaintenanceDate through the setter's lookup.
			SelectedDatabaseProfile = null;
			SelectedAction = null;
			IsOutputVisible = false;
			OutputResults.Clear();

			RaisePropertyChanged(nameof(IsRunToolAllowed));

			ClearResults();
		}
		
		/// <summary>
		/// MaintainTablesCommand receives this as a callback. The assignment is routed through
		/// ParentControl.ChangeUiThread, so the bound grid is replaced on the UI thread.
		/// </summary>
		public void UpdateOutputGrid(BindingList<MaintainTablesOutputDto> collection) {
			ParentControl.ChangeUiThread(() => {
				OutputResults = collection;
			});
		}

		private async void MaintainTables() {
			// Marks the script branch, so that a script run shows its return value and does not
			// re-read the last maintenance date.
			bool isScriptOnly = false;

			ClearResults();
			var toolkitUserControl = ParentControl as IToolkitUserControl;
			SetBusyOn();
			toolkitUserControl?.UpdateProgressBarAction(0, "Preparing...");

			try {
				toolkitUserControl?.UpdateProgressBarAction(0, "Running...");

				IResult result = new Ok();
				bool showScriptMessage = false;

				switch (SelectedAction.MaintType) {
					case MaintainTablesActionTypeEnum.ActionRunSupportScript:
						isScriptOnly = true;

						var dto = new ToolkitScriptDto();
						var wrapper = new ViewDataTDto<ToolkitScriptDto>(dto);
						if (ViewSvc.OpenDialogWithParm("RunScriptView", wrapper, ParentForm) != DialogResult.OK)
							return;

						var scriptCmd = new RunScriptCommand(dto);
						result = await DataSvc.CommandAsync(scriptCmd);
						// Only show the script message when the script succeeded
						if (result.IsOk) 
							showScriptMessage = true;
						break;

					case MaintainTablesActionTypeEnum.ActionSendLogs:
						// This branch leaves result as Ok, so sending logs is reported as Finished
						// and also refreshes the last maintenance date.
						var systemInfoData = new ViewDataSystemInfoDto(default(InfoRequestSource), SelectedDatabaseProfile);
						ViewSvc.OpenDialogWithParm("SystemInfoView", systemInfoData, ParentForm);
						break;

					default:
						var maintCmd = new MaintainTablesCommand(SelectedDatabaseProfile, SelectedAction.MaintType, UpdateOutputGrid, toolkitUserControl?.UpdateProgressBarAction);
						result = await DataSvc.CommandAsync(maintCmd);
						break;
				}

				
				if (result.IsError) {
					// A cancelled run comes back as an error result, and only the result text
					// tells it apart from a failure.
					if (result.IsCancel) {
						toolkitUserControl?.UpdateResultTextAction(false, "Canceled");
						ExceptionSvc.HandleErrorResult(result);
					}
					else {
						toolkitUserControl?.UpdateResultTextAction(false, "Failed");
						ExceptionSvc.HandleErrorResult(result);
					}
				}
				else {
					toolkitUserControl?.UpdateResultTextAction(true, "Finished");
					toolkitUserControl?.UpdateProgressBarAction(-1, string.Empty);

					// Get last maintenance date added/changed
					if (!isScriptOnly) 
						GetLastMaintSettingForProfileAsync();

					if (isScriptOnly && showScriptMessage) {
						// The script command's return value is shown to the user as the message
						// text.
						Messenger.Default.Send(new NotificationOkMessage(result.OkReturnValue.ToString()));
					}
				}
			}
			catch (Exception ex) {
				ExceptionSvc.HandleException(ex);
			}
			finally {
				SetBusyOff();
				toolkitUserControl?.UpdateProgressBarAction(-1, string.Empty);
			}
		}

		private async Task GetLastMaintSettingForProfileAsync() {
			if (SelectedDatabaseProfile == null) {
				LastMaintenanceDate = string.Empty;
				return;
			}

			try {
				SetBusyOn(true);
				var getCmd = new GetLastMaintainTablesDateCommand(SelectedDatabaseProfile);

				var result = await DataSvc.CommandAsync(getCmd);
				if (result.IsError) {
					ExceptionSvc.HandleErrorResult(result);
					LastMaintenanceDate = string.Empty;
					return;
				}

				// Any non-error result replaces the date text with its return value converted to a
				// string.
				LastMaintenanceDate = result.OkReturnValue.ToString();
			}
			finally {
				SetBusyOff();
			}
		}

		private void BuildProfileList() {
			// Deep-cloning keeps the added local-server entry out of the login data's own profile
			// list.
			DatabaseProfileList = Mapper.DeepClone(_loginData.DatabaseProfiles);
			DatabaseProfileList.Add(new DatabaseProfileDto { DatabaseFolder = "mysql", ProfileName = LocalDatabaseServerEntry, ServerAddress = "localhost" });
		}

		private void BuildActionList() {
			// Built only while the list is empty, so calling this again keeps the existing
			// actions.
			if (!(ActionItemList?.Any()??false)) {
				ActionItemList = new BindingList<MaintainTablesActionDto>
				{
					new MaintainTablesActionDto { MaintType = MaintainTablesActionTypeEnum.ActionCheck, Name = "Check Tables"},
					new MaintainTablesActionDto { MaintType = MaintainTablesActionTypeEnum.ActionCheckRepair, Name = "Check & Repair Tables"},
					new MaintainTablesActionDto { MaintType = MaintainTablesActionTypeEnum.ActionOptimize, Name = "Optimize Tables"},
					new MaintainTablesActionDto { MaintType = MaintainTablesActionTypeEnum.ActionRunSupportScript, Name = "Run Support Script"},
					new MaintainTablesActionDto { MaintType = MaintainTablesActionTypeEnum.ActionSendLogs, Name = "Send Error Logs"},
				};
			}
		}
	}
}
