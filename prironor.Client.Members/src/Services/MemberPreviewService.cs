/*
 * Supplies the preview panes of the Members workspace. Given a preview type id,
 * SetupPreviewColumns picks the DTO type whose columns the base class builds, and GetDataAsync
 * fetches the rows for one member record. Both methods handle ids 100 through 115 with the same
 * meaning, so a new preview type has to be added to both switches. Most fetches run on a
 * thread-pool task inside the private helpers, which copy the results into a BindingList of
 * preview items. Some helpers turn a single record into one display row per non-empty field.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Threading.Tasks;
using prironor.Client.Common.Base;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Members.Previews;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;

namespace prironor.Client.Members.Services
{
    /// <summary>
    /// Exported under a contract name, so an importer of IPreviewService has to ask for
    /// "MemberPreviewService" to receive this implementation.
    /// </summary>
    [Export("MemberPreviewService", typeof(IPreviewService))]
    public class MemberPreviewService : PreviewServiceBase
    {

        [ImportingConstructor]
        public MemberPreviewService(IExceptionService exceptionSvc, IDataService dataSvc)
            : base(WorkspaceTypeEnum.Members, exceptionSvc, dataSvc)
        {

        }

        /// <summary>
        /// Returns true after creating columns for a known id; for any other id it returns false
        /// and creates no columns.
        /// </summary>
        protected override bool SetupPreviewColumns(int previewTypeId, PreviewPosition previewPosition)
        {

            // Where the rows are built in this class, the column type matches them. Ids 103 and
            // 115 build contact-display columns, and GetContactsAsync and
            // GetContactNameAddressAsync fill PreviewMemberContactDisplayDto rows.
            switch (previewTypeId)
            {
                // Posting Data
                case 100:
                    // The posting ids 100, 104, 105, 113 and 114 all share these columns;
                    // GetDataAsync tells them apart only by the filter list it sends.
                    CreateColumns<PreviewMemberPostingsDto>(previewPosition);
                    break;

                // Home/Mail/Bill Address
                case 101:
                // 101 and 102 share columns; on the data side they differ only in the generic
                // flag.
                case 102:
                    CreateColumns<PreviewAddressDisplayDto>(previewPosition);
                    break;
                // Combined Preview
                case 103:
                    CreateColumns<PreviewMemberContactDisplayDto>(previewPosition);
                    break;
                // Financial/Dues Preview
                case 104:
                    CreateColumns<PreviewMemberPostingsDto>(previewPosition);
                    break;
                // POS/Shop Preview
                case 105:
                    CreateColumns<PreviewMemberPostingsDto>(previewPosition);
                    break;
                // Email Priority Low/High
                case 106:
                // Both priorities use the same columns; GetDataAsync passes the priority on as a
                // flag.
                case 107:
                    CreateColumns<PreviewMemberEmailDto>(previewPosition);
                    break;

                // Member Additional Tabs
                case 108:
                    CreateColumns<PreviewMemberAssignedItemsDto>(previewPosition);
                    break;
                case 109:
                    CreateColumns<PreviewMemberFriendsFamilyDto>(previewPosition);
                    break;
                case 110:
                    CreateColumns<PreviewMemberRelatedGroupsDto>(previewPosition);
                    break;
                case 111:
                    CreateColumns<PreviewMemberRelatedMembersDto>(previewPosition);
                    break;
                case 112:
                    CreateColumns<PreviewMemberToDoDto>(previewPosition);
                    break;
                case 113:
                    CreateColumns<PreviewMemberPostingsDto>(previewPosition);
                    break;
                case 114:
                    CreateColumns<PreviewMemberPostingsDto>(previewPosition);
                    break;
                case 115:
                    CreateColumns<PreviewMemberContactDisplayDto>(previewPosition);
                    break;

                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null for an id outside 100–115, an empty list when the fetch fails, and
        /// otherwise the fetched rows.
        /// </summary>
        public override async Task<BindingList<IPreviewItemDto>> GetDataAsync(int recordId, int previewTypeId, PreviewPosition previewPosition)
        {
            MtServiceBase.Log.Debug($"Retrieving preview data for RecordId: {recordId}, PreviewTypeId: {previewTypeId}");

            // Created up front so that, when any case throws, an empty list is still returned
            // after the catch.
            var returnData = new BindingList<IPreviewItemDto>();

            try
            {
                switch (previewTypeId)
                {
                    case 100:
                        // GetPostingsPreviewAsync joins these int arrays into a comma-separated
                        // filter. Ids 113 and 114 combine the single values used by 105, 104 and
                        // 100.
                        returnData = await GetPostingsPreviewAsync(recordId, new[] { 3 });
                        break;
                    case 101:
                    case 102:
                        // 101 fetches with the flag false and 102 with it true.
                        var isGeneric = previewTypeId == 102;
                        returnData = await GetAddressAsync(recordId, isGeneric);
                        break;
                    case 103:
                        returnData = await GetContactsAsync(recordId);
                        break;
                    case 104:
                        returnData = await GetPostingsPreviewAsync(recordId, new[] { 2 });
                        break;
                    case 105:
                        returnData = await GetPostingsPreviewAsync(recordId, new[] { 1 });
                        break;

                    case 106:
                    case 107:
                        // 106 asks for the low-priority list and 107 for the high-priority one.
                        var highPriority = previewTypeId == 107;
                        returnData = await GetEmailPreviewAsync(recordId, highPriority);
                        break;

                    // Member additional
                    case 108:
                    {
                        // Cases 108 to 112 wait on the data task inside the switch and copy each
                        // item into returnData in the order the service returns them.
                        var aiResult = DataSvc.GetCollectionAsync<PreviewMemberAssignedItemsDto>(recordId).Result;
                        foreach (var item in aiResult)
                            returnData.Add(item);
                        break;
                    }
                    case 109:
                    {
                        var ffResult = DataSvc.GetCollectionAsync<PreviewMemberFriendsFamilyDto>(recordId).Result;
                        foreach (var item in ffResult)
                            returnData.Add(item);
                        break;
                    }
                    case 110:
                    {
                        var rgResult = DataSvc.GetCollectionAsync<PreviewMemberRelatedGroupsDto>(recordId).Result;
                        foreach (var item in rgResult)
                            returnData.Add(item);
                        break;
                    }
                    case 111:
                    {
                        var rmResult = DataSvc.GetCollectionAsync<PreviewMemberRelatedMembersDto>(recordId).Result;
                        foreach (var item in rmResult)
                            returnData.Add(item);
                        break;
                    }
                    case 112:
                    {
                        var rmResult = DataSvc.GetCollectionAsync<PreviewMemberToDoDto>(recordId).Result;
                        foreach (var item in rmResult)
                            returnData.Add(item);
                        break;
                    }

                    case 113:
                        returnData = await GetPostingsPreviewAsync(recordId, new[] { 1, 2 });
                        break;
                    case 114:
                        returnData = await GetPostingsPreviewAsync(recordId, new[] { 1, 2, 3 });
                        break;
                    case 115:
                        returnData = await GetContactNameAddressAsync(recordId);
                        break;
                    default:
                        // This return is inside the try, so an unknown id skips the catch and
                        // yields null rather than an empty list.
                        return null;
                }

            }
            catch (Exception ex)
            {
                // Faults from the awaited helpers and from .Result, which wraps them in
                // AggregateException, both end up here. They are passed on to the exception
                // service, not rethrown.
                ExceptionSvc.HandleException(ex);
            }

            return returnData;
        }
        /// <summary>
        /// Runs the fetch on a thread-pool task and copies the email preview items, unchanged, into
        /// a new list.
        /// </summary>
        private Task<BindingList<IPreviewItemDto>> GetEmailPreviewAsync(int recordId, bool highPriority)
        {
            var task = Task.Run(() =>
            {
                var returnData = new BindingList<IPreviewItemDto>();

                var result = DataSvc.GetCollectionAsync<PreviewMemberEmailDto>(recordId, highPriority).Result;
                foreach (var item in result)
                    returnData.Add(item);

                return returnData;
            });

            return task;
        }
        private Task<BindingList<IPreviewItemDto>> GetPostingsPreviewAsync(int recordId, int[] availArr)
        {
            var task = Task.Run(() =>
            {
                var returnData = new BindingList<IPreviewItemDto>();

                // For example, { 1, 2, 3 } becomes "1,2,3", which is passed with the record id as
                // the second fetch argument.
                var availList = string.Join(",", availArr);
                var result = DataSvc.GetCollectionAsync<PreviewMemberPostingsDto>(recordId, availList).Result;
                foreach (var item in result)
                    returnData.Add(item);

                return returnData;
            });

            return task;
        }
        /// <summary>
        /// Turns one contact record into one row per non-empty value, in a fixed order: home, work
        /// and other phone, then email, then website.
        /// </summary>
        private Task<BindingList<IPreviewItemDto>> GetContactsAsync(int recordId)
        {
            var task = Task.Run(() =>
            {
                var returnData = new BindingList<IPreviewItemDto>();

                // A null result would throw inside the task; that fault surfaces at the await in
                // GetDataAsync and is handled there.
                var result = DataSvc.GetAsync<PreviewMemberContactDto>(recordId).Result;

                // For example, when only Email and Website are filled in, the list has two rows,
                // with email first.
                if (!string.IsNullOrEmpty(result.HmPhone))
                {
                    returnData.Add(new PreviewMemberContactDisplayDto
                    {
                        Value = result.HmPhone
                    });
                }

                if (!string.IsNullOrEmpty(result.WkPhone))
                {
                    returnData.Add(new PreviewMemberContactDisplayDto
                    {
                        Value = result.WkPhone
                    });
                }

                if (!string.IsNullOrEmpty(result.OthPhone))
                {
                    returnData.Add(new PreviewMemberContactDisplayDto
                    {
                        Value = result.OthPhone
                    });
                }

                if (!string.IsNullOrEmpty(result.Email))
                {
                    returnData.Add(new PreviewMemberContactDisplayDto
                    {
                        Value = result.Email
                    });
                }

                if (!string.IsNullOrEmpty(result.Website))
                {
                    returnData.Add(new PreviewMemberContactDisplayDto
                    {
                        Value = result.Website
                    });
                }

                // At least some indication of no data
                if (!returnData.Any())
                {
                    // A single placeholder row, so the pane shows one line instead of nothing when
                    // every field is null or empty.
                    returnData.Add(new PreviewMemberContactDisplayDto
                    {
                        Value = "No Data Found"
                    });
                }

                return returnData;

            });

            return task;
        }

        /// <summary>
        /// Builds the rows for preview 115: member name, one row per address line, home phone, then
        /// email. Each is skipped when empty.
        /// </summary>
        private Task<BindingList<IPreviewItemDto>> GetContactNameAddressAsync(int recordId)
        {
            var task = Task.Run(() =>
            {
                var returnData = new BindingList<IPreviewItemDto>();

                var result = DataSvc.GetAsync<PreviewMemberContactNameAddressDto>(recordId).Result;

                if (!string.IsNullOrEmpty(result.MemberName))
                {
                    returnData.Add(new PreviewMemberContactDisplayDto
                    {
                        Value = result.MemberName
                    });
                }

                if (!string.IsNullOrEmpty(result.FormattedAddress))
                {
                    // Splits only on Environment.NewLine and drops empty pieces. An address of
                    // street, a blank line and a city therefore gives two rows.
                    foreach (var val in result.FormattedAddress.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        returnData.Add(new PreviewMemberContactDisplayDto
                        {
                            Value = val
                        });
                    }
                   
                }

                if (!string.IsNullOrEmpty(result.HomePhone))
                {
                    returnData.Add(new PreviewMemberContactDisplayDto
                    {
                        Value = result.HomePhone
                    });
                }

                if (!string.IsNullOrEmpty(result.Email))
                {
                    returnData.Add(new PreviewMemberContactDisplayDto
                    {
                        Value = result.Email
                    });
                }
                // At least some indication of no data
                if (!returnData.Any())
                {
                    returnData.Add(new PreviewMemberContactDisplayDto
                    {
                        Value = "No Data Found"
                    });
                }

                return returnData;

            });

            return task;
        }


        /// <summary>
        /// Leaves formatting to the base class's GetAddressDisplay, which receives the same generic
        /// flag that was used for the fetch.
        /// </summary>
        private Task<BindingList<IPreviewItemDto>> GetAddressAsync(int recordId, bool isGenericVersion)
        {

            var task = Task.Run(() =>
            {
                var result = DataSvc.GetAsync<PreviewMemberAddressDto>(recordId, isGenericVersion).Result;

                return GetAddressDisplay(result, isGenericVersion);
            });

            return task;
        }


    }
}
