/*
 * Supplies the activity list's preview panes. For a preview type id, the base class first sets up
 * grid columns from a DTO type, and then rows are fetched for one activity record. Both methods
 * switch on the same ids, 300 to 306, so a new preview needs a case in each, with the same DTO
 * type in both. Ids 300 and 301 are built here as text lines, each wrapped in the summary display
 * DTO. The other ids load a collection from the data service and copy it into a list of the shared
 * preview item interface.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Threading.Tasks;
using prironor.Client.Common.Base;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities.Previews;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;

namespace prironor.Client.Activities.Services
{
    /// <summary>
    /// Preview panes of the activity list. The preview type ids are those of the activity
    /// workspace's previews in the database list (300 and up).
    /// </summary>
    [Export("ActivityPreviewService", typeof(IPreviewService))]
    public class ActivityPreviewService : PreviewServiceBase
    {
        /// <summary>
        /// Ties the service to the activities workspace; the exception and data services go to the
        /// base class.
        /// </summary>
        [ImportingConstructor]
        public ActivityPreviewService(IExceptionService exceptionSvc, IDataService dataSvc)
            : base(WorkspaceTypeEnum.Activities, exceptionSvc, dataSvc)
        {
        }

        /// <summary>
        /// Returns false for a preview type id this service does not handle, so no columns are
        /// built for it.
        /// </summary>
        protected override bool SetupPreviewColumns(int previewTypeId, PreviewPosition previewPosition)
        {
            // The column DTO must match the item type GetDataAsync returns for the same id. For
            // 300 and 301 that is the display DTO that Lines wraps each text line in.
            switch (previewTypeId)
            {
                // Summary and counts are shown one line each
                case 300:
                case 301:
                    CreateColumns<PreviewActivitySummaryDisplayDto>(previewPosition);
                    break;
                case 302:
                    CreateColumns<PreviewActivityAttendeesPaidOptDto>(previewPosition);
                    break;
                case 303:
                    CreateColumns<PreviewActivityAttendeesPaidDto>(previewPosition);
                    break;
                case 304:
                    CreateColumns<PreviewActivityPostingsDto>(previewPosition);
                    break;
                case 305:
                    CreateColumns<PreviewActivityAttendRoleCountsDto>(previewPosition);
                    break;
                case 306:
                    CreateColumns<PreviewActivityAttendStatusCountsDto>(previewPosition);
                    break;
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null for an unknown preview type. If a fetch throws, the exception is handled
        /// and an empty list comes back instead.
        /// </summary>
        public override async Task<BindingList<IPreviewItemDto>> GetDataAsync(int recordId, int previewTypeId, PreviewPosition previewPosition)
        {
            Log.Debug($"Retrieving preview data for RecordId: {recordId}, PreviewTypeId: {previewTypeId}");

            // Starts as an empty list. If a fetch throws, the assignment below never happens, so
            // this empty list is returned after the exception is handled.
            var returnData = new BindingList<IPreviewItemDto>();
            try
            {
                switch (previewTypeId)
                {
                    case 300:
                        // GetSummary reads synchronously, so Task.Run runs it on a pool thread and
                        // the caller awaits it instead of blocking.
                        returnData = await Task.Run(() => GetSummary(recordId));
                        break;
                    case 301:
                        returnData = await Task.Run(() => GetSummaryCounts(recordId));
                        break;
                    case 302:
                        returnData = await GetListAsync<PreviewActivityAttendeesPaidOptDto>(recordId);
                        break;
                    case 303:
                        returnData = await GetListAsync<PreviewActivityAttendeesPaidDto>(recordId);
                        break;
                    case 304:
                        returnData = await GetListAsync<PreviewActivityPostingsDto>(recordId);
                        break;
                    case 305:
                        returnData = await GetListAsync<PreviewActivityAttendRoleCountsDto>(recordId);
                        break;
                    case 306:
                        returnData = await GetListAsync<PreviewActivityAttendStatusCountsDto>(recordId);
                        break;
                    default:
                        // This null return sits inside the try and marks an unknown id, which the
                        // caller can tell apart from the empty list returned after a failed fetch.
                        return null;
                }
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
            }

            return returnData;
        }

        /// <summary>
        /// Copies each fetched item into a new list, in the collection's order. A BindingList of T
        /// cannot be returned as a BindingList of the interface, even when T implements it.
        /// </summary>
        private async Task<BindingList<IPreviewItemDto>> GetListAsync<T>(int recordId) where T : class, IDto, IPreviewItemDto, new()
        {
            var returnData = new BindingList<IPreviewItemDto>();
            foreach (var item in await DataSvc.GetCollectionAsync<T>(recordId))
                returnData.Add(item);
            return returnData;
        }

        private BindingList<IPreviewItemDto> GetSummary(int recordId)
        {
            var summary = DataSvc.Get<PreviewActivitySummaryDto>(recordId);
            // A missing date shows as None and a missing location as Not Set. The balance uses N2,
            // two decimals with group separators, so 1234.5 shows as 1,234.50 in an English
            // culture.
            return Lines($"Attendance: {summary.CountAttendance}",
                         $"First Check-In: {summary.ActivityStartDate?.ToShortDateString() ?? "None"}",
                         $"Last Check-Out: {summary.ActivityEndDate?.ToShortDateString() ?? "None"}",
                         $"Location: {summary.LocationName ?? "Not Set"}",
                         $"Balance: {summary.Balance:N2}");
        }

        private BindingList<IPreviewItemDto> GetSummaryCounts(int recordId)
        {
            var counts = DataSvc.Get<PreviewActivitySummaryCountsDto>(recordId);
            return Lines($"Capacity: {counts.CapacityText}",
                         $"Headcount: {counts.Headcount}",
                         $"Guests: {counts.GuestCount}",
                         $"Days: {counts.DayCountText}",
                         $"Balance: {counts.Balance:N2}");
        }

        /// <summary>
        /// Wraps each string, in argument order, in a summary display DTO, so each string becomes
        /// one preview row; no strings give an empty list.
        /// </summary>
        private static BindingList<IPreviewItemDto> Lines(params string[] lines)
        {
            var returnData = new BindingList<IPreviewItemDto>();
            foreach (var line in lines)
                returnData.Add(new PreviewActivitySummaryDisplayDto { SummaryLine = line });
            return returnData;
        }
    }
}
