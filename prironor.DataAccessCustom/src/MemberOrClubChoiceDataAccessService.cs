/*
 * Builds a fixed three-entry picklist for choosing between members and groups, creating a new list
 * on every call.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using prironor.DataAccess.Base;
using prironor.Enum;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Services;

namespace prironor.DataAccessCustom.Services
{
    /// <summary>
    /// MEF export for the member/group choice; parameters are ignored. Id 0 means any, 1 members, 2
    /// groups, ordered by SortOrder.
    /// </summary>
    [Export(typeof(IDataAccessService<MemberOrClubChoiceListDto>))]
    public class MemberOrClubChoiceDataAccessService : DataAccessServiceBase<MemberOrClubChoiceListDto>
    {
        /// <summary>
        /// Each call returns a new BindingList, so a caller that edits its copy does not affect
        /// later calls.
        /// </summary>
        public override BindingList<MemberOrClubChoiceListDto> GetCollection(object[] parameterValues)
        {
            // The "(Any)" id is a literal 0, while the other two ids come from enum casts and
            // follow any change to those enum values.
            var typeList = new BindingList<MemberOrClubChoiceListDto>
            {
                new MemberOrClubChoiceListDto { WorkspaceTypeId = 0, DisplayName = "(Any)", SortOrder = 0 },
                new MemberOrClubChoiceListDto { WorkspaceTypeId = (int)WorkspaceTypeEnum.MembershipList, DisplayName = "Members", SortOrder = 1 },
                new MemberOrClubChoiceListDto { WorkspaceTypeId = (int)WorkspaceTypeEnum.GroupList, DisplayName = "Groups", SortOrder = 2 }
            };

            // The list is returned unsorted; insertion order already matches SortOrder 0, 1, 2.
            return typeList;
        }
    }
}
