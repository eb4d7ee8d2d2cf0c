/*
 * Supplies the activity, member and group common-data objects by asking the MEF container for the
 * exported type on every call, so the container's creation policy decides whether callers share
 * one instance.
 */
using prironor.Shared.Interfaces.Services;

namespace prironor.Client.Common.Services
{
    using Mef;
    using System.ComponentModel.Composition;
    using Shared.Services.CommonData;

    /// <summary>
    /// Return Common Data Services
    /// </summary>
    [Export(typeof(ICommonDataService))]
    public class CommonDataService : ICommonDataService
    {
        public ActivityCommonData GetActivityCommonData()
        {
            return MefService.GetExportedValue<ActivityCommonData>();
        }

        public MemberCommonData GetMemberCommonData()
        {
            return MefService.GetExportedValue<MemberCommonData>();
        }

        public GroupCommonData GetGroupCommonData()
        {
            return MefService.GetExportedValue<GroupCommonData>();
        }

    }
}
