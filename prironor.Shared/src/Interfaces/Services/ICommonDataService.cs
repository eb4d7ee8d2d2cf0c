/*
 * Returns the shared common-data objects for activities, groups and members.
 */
using prironor.Shared.Services.CommonData;

namespace prironor.Shared.Interfaces.Services {
    public interface ICommonDataService {
        ActivityCommonData GetActivityCommonData();
        GroupCommonData GetGroupCommonData();
        MemberCommonData GetMemberCommonData();
    }
}
