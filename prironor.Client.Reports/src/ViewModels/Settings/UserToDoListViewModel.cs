using System.ComponentModel;
using System.Linq;
using prironor.Client.Common.ViewModels.Reports;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.Reports.Settings;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Reports.ViewModels.Settings
{
	public class UserToDoListViewModel : ReportSettingsViewModelBase
	{
		#region ==================== FIELDS ====================
		/// <summary>
		/// True only for the "RptGenToDoUser" class, and decides whether a UserId setting is read
		/// and written at all.
		/// </summary>
		private readonly bool _hasUserIdSetting;
		private BindingList<ToDoListStatusDto> _toDoStatusList;
		private ToDoListStatusDto _selectedToDoStatus;
		#endregion

		#region ==================== CTOR ====================

		public UserToDoListViewModel(VmServicePkg svcPkg, ReportDto reportDto) 
			: base(svcPkg, reportDto)
		{
			_hasUserIdSetting = CurrentReportDto.ClassName == "RptGenToDoUser";
		}
		#endregion

		#region ==================== PROPS ====================
		public BindingList<ToDoListStatusDto> ToDoStatusList { get => _toDoStatusList; set => SetValue(ref _toDoStatusList, value); }
		public ToDoListStatusDto SelectedToDoStatus
		{
			get => _selectedToDoStatus;
			set
			{
				SetValue(ref _selectedToDoStatus, value);
				// Keeps the DTO's status id in step with the selection, so saving needs no further
				// lookup.
				MaintDto.TodoStatusId = value.DataValueProperty;
			}
		}

		public UserToDoListMaintDto MaintDto { get; private set; }

		#endregion

		#region ==================== IMPLEMENTATIOON ====================
		
		protected override IReportSettingsMaintDto GetMaintDto()
		{
			ToDoStatusList = DataSvc.GetCollection<ToDoListStatusDto>();

			MaintDto = new UserToDoListMaintDto();

			var todoStatusObj = GetSettingValueByObjectName("ToDoStatusId");
			// If the stored value is not an integer, neither the DTO id nor the selection is set
			// here.
			if (int.TryParse(todoStatusObj.ToString(), out int todoStatusId))
			{
				const int defaultTodoStatus = 1;

				// Ids outside 0 to 2 fall back to 1; for example, a stored 5 becomes 1 and selects
				// the status whose value is 1.
				if (todoStatusId < 0 || todoStatusId > 2)
				{
					todoStatusId = defaultTodoStatus;
				}

				MaintDto.TodoStatusId = todoStatusId;
				SelectedToDoStatus = ToDoStatusList.FirstOrDefault(p => p.DataValueProperty == todoStatusId);
			}

			todoStatusObj = GetSettingValueByObjectName("ShowFutureInd");

			// Only the exact string "Y" reads as true; any other stored text gives false.
			MaintDto.IsShowFuture = todoStatusObj.ToString() == "Y";

			if (_hasUserIdSetting)
			{
				MaintDto.UserId = DataSvc.CurrentUserId;
			}

			MaintDto.SetDirty();

			return MaintDto;
		}

		protected override IResult UnloadMaintDto()
		{
			UpdateSettingValueByObjectName("ToDoStatusId", MaintDto.TodoStatusId);
			UpdateSettingValueByObjectName("ShowFutureInd", MaintDto.IsShowFuture ? "Y" : "N");

			if (_hasUserIdSetting)
			{
				UpdateSettingValueByObjectName("UserId", MaintDto.UserId);
			}

			return new Ok();
		}

		#endregion
	}
}
