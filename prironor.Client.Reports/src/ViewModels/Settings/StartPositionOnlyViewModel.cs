/*
 * Loads and saves a report's single start-position setting. GetMaintDto builds a new
 * FormatSettingsMaintDto, sets MaxStartPosition and copies the stored "StartPosition" value into
 * it. UnloadMaintDto writes that value back.
 */
using prironor.Client.Common.ViewModels.Reports;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.Reports.Settings;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Reports.ViewModels.Settings
{
	public class StartPositionOnlyViewModel : ReportSettingsViewModelBase
	{
		public int MaxStartPosition { get; private set; } = 1;

		public StartPositionOnlyViewModel(VmServicePkg svcPkg, ReportDto reportDto) 
			: base(svcPkg, reportDto)
		{
		}

		public FormatSettingsMaintDto MaintDto { get; private set; }

		/// <summary>
		/// A null MaintDto makes the lifted comparison false, so saving is blocked until a position
		/// of at least 1 is set.
		/// </summary>
		public bool IsSaveReady => MaintDto?.StartPosition >= 1;

		protected override IReportSettingsMaintDto GetMaintDto()
		{
			// Reset on every load, so a user report with no format, or one that is neither user
			// nor system, keeps a maximum of 1.
			MaxStartPosition = 1;

			MaintDto = new FormatSettingsMaintDto();

			if (CurrentReportDto.IsUserReport && CurrentReportDto.UdfFormatId > 0)
			{
				var formatDto = DataSvc.Get<ReportFormatDto>(CurrentReportDto.UdfFormatId);

				if (formatDto != null)
				{
					// Example: a format with 3 columns and 10 rows allows start positions up to
					// 30.
					MaxStartPosition = formatDto.ColumnCount * formatDto.RowCount;
				}

				CurrentReportDto.CurrentReportFormat = formatDto;
			}
			else if (CurrentReportDto.IsSystemReport)
			{
				var className = CurrentReportDto.ClassName;

				if (className == "RptMemPhotoCardAll" || className == "RptMemPhotoCard" || className == "RptMemMembershipCard")
				{
					MaxStartPosition = 10;
				}
				else
				{
					MaxStartPosition = 1;
				}
			}

			var startPos = GetSettingValueByObjectName("StartPosition");

			// A value that does not parse as an integer leaves StartPosition as the new DTO set
			// it.
			if (int.TryParse(startPos.ToString(), out int pos))
			{
				MaintDto.StartPosition = pos;
			}

			return MaintDto;
		}
		protected override IResult UnloadMaintDto()
		{
			UpdateSettingValueByObjectName("StartPosition", MaintDto.StartPosition);

			return new Ok();
		}
	}
}
